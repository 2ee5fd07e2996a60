using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the timecard summary report.
	/// </summary>
	public class frmFilterTimeSummary : System.Windows.Forms.Form
	{
		public frmFilterTimeSummary()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
