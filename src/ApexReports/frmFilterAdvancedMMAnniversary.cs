using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the list of seniority anniversaries.
	/// </summary>
	public class frmFilterAdvancedMMAnniversary : System.Windows.Forms.Form
	{
		public frmFilterAdvancedMMAnniversary()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
