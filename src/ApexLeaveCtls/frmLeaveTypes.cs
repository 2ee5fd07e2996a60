using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexLeaveCtls
{
	/// <summary>
	/// Edits the types of leave.
	/// </summary>
	public class frmLeaveTypes : System.Windows.Forms.Form
	{
		public frmLeaveTypes()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
