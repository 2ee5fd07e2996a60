using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Picks the year for the holidays report.
	/// </summary>
	public class frmFilterYear : System.Windows.Forms.Form
	{
		public frmFilterYear()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
