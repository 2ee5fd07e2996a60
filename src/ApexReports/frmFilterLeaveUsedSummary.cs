using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the used leave summary, employee against day, week, payroll or month.
	/// </summary>
	public class frmFilterLeaveUsedSummary : System.Windows.Forms.Form
	{
		public frmFilterLeaveUsedSummary()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
