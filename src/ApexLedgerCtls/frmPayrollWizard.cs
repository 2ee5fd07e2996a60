using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexLedgerCtls
{
	/// <summary>
	/// Cuts payroll checks.
	/// </summary>
	public class frmPayrollWizard : System.Windows.Forms.Form
	{
		public frmPayrollWizard()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
