using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Edits the departments.
	/// </summary>
	public class frmDepartments : System.Windows.Forms.Form
	{
		public frmDepartments()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, RequerySync departmentsSync)
		{
			throw new NotImplementedException();
		}
	}
}
