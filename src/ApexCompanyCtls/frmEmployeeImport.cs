using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Imports employees; DialogResult is OK when they were imported.
	/// </summary>
	public class frmEmployeeImport : System.Windows.Forms.Form
	{
		public frmEmployeeImport()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
