using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the compensation of employees.
	/// </summary>
	public class frmFilterAdvancedCompensation : System.Windows.Forms.Form
	{
		public frmFilterAdvancedCompensation()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, string company)
		{
			throw new NotImplementedException();
		}
	}
}
