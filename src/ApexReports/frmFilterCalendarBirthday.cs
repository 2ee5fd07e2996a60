using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the one-month birthday calendar.
	/// </summary>
	public class frmFilterCalendarBirthday : System.Windows.Forms.Form
	{
		public frmFilterCalendarBirthday()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
