using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the certifications held by each employee.
	/// </summary>
	public class frmFilterCheckActive : System.Windows.Forms.Form
	{
		public frmFilterCheckActive()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
