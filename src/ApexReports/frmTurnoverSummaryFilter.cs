using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the turnover summary report.
	/// </summary>
	public class frmTurnoverSummaryFilter : System.Windows.Forms.Form
	{
		public frmTurnoverSummaryFilter()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
