using System.Data.SqlClient;
using System.Windows.Forms;
using ApexHRClasses;

namespace ApexBenefits
{
	/// <summary>
	/// Adds a tax-deferred retirement plan: its name and the employee's and employer's
	/// contribution, in percent of pay.
	/// </summary>
	public class frmTDRP : frmBenefitStandard
	{
		public frmTDRP() : base(true, "Add Tax-Deferred Retirement Plan")
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, ApexHelp help)
		{
			return ShowDialog(owner, connection, "Employee %", "Employer %");
		}
	}
}
