using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexHRClasses;

namespace ApexBenefits
{
	/// <summary>
	/// Adds a tax-deferred retirement plan.
	/// </summary>
	public class frmTDRP : System.Windows.Forms.Form
	{
		public frmTDRP()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, ApexHelp help)
		{
			throw new NotImplementedException();
		}
	}
}
