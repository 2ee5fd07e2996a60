using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the timecard summary for payroll.
	/// </summary>
	public class frmFilterAdvancedTCSummary : System.Windows.Forms.Form
	{
		public frmFilterAdvancedTCSummary()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, string currency)
		{
			throw new NotImplementedException();
		}
	}
}
