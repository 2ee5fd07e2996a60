using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the one-month seniority anniversary calendar.
	/// </summary>
	public class frmFilterCalendarSeniority : System.Windows.Forms.Form
	{
		public frmFilterCalendarSeniority()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
