using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the list of scheduled performance reviews.
	/// </summary>
	public class frmFilterEmployeesPeriodReviews : System.Windows.Forms.Form
	{
		public frmFilterEmployeesPeriodReviews()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
