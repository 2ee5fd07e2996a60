using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the used leave summary against type of leave, grouped one way.
	/// </summary>
	public class frmFilterEmployeesPeriodLeaveSummary : System.Windows.Forms.Form
	{
		public frmFilterEmployeesPeriodLeaveSummary()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, LeaveSummaryReportEnum groupBy)
		{
			throw new NotImplementedException();
		}
	}
}
