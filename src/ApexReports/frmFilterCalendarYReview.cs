using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the one-month calendar of scheduled performance reviews.
	/// </summary>
	public class frmFilterCalendarYReview : System.Windows.Forms.Form
	{
		public frmFilterCalendarYReview()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
