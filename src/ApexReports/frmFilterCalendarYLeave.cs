using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the leave calendar.
	/// </summary>
	public class frmFilterCalendarYLeave : System.Windows.Forms.Form
	{
		public frmFilterCalendarYLeave()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
