using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// Edits the employee review types.
	/// </summary>
	public class frmEmployeeReviewTypes : Form
	{
		public frmEmployeeReviewTypes()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
