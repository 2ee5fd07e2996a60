using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexRecruitmentCtls
{
	/// <summary>
	/// Edits the marital status choices.
	/// </summary>
	public class frmMaritalStatuses : System.Windows.Forms.Form
	{
		public frmMaritalStatuses()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
