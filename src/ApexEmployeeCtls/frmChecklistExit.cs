using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// Edits the company's exit interview checklist.
	/// </summary>
	public class frmChecklistExit : Form
	{
		public frmChecklistExit()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
