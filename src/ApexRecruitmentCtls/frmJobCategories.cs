using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexRecruitmentCtls
{
	/// <summary>
	/// Edits the EEOC job category choices.
	/// </summary>
	public class frmJobCategories : System.Windows.Forms.Form
	{
		public frmJobCategories()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
