using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Edits the holidays.
	/// </summary>
	public class frmHolidays : System.Windows.Forms.Form
	{
		public frmHolidays()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
