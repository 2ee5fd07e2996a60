using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// Edits the employee review rating choices.
	/// </summary>
	public class frmEmployeeReviewRatings : Form
	{
		public frmEmployeeReviewRatings()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
