using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexRecruitmentCtls
{
	/// <summary>
	/// Edits the form I-9 status choices.
	/// </summary>
	public class frmI9Statuses : System.Windows.Forms.Form
	{
		public frmI9Statuses()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
