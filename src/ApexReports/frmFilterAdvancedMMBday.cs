using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the list of birthdays.
	/// </summary>
	public class frmFilterAdvancedMMBday : System.Windows.Forms.Form
	{
		public frmFilterAdvancedMMBday()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
