using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Edits the export interfaces, then calls back so the export menus are rebuilt.
	/// </summary>
	public class frmExports : System.Windows.Forms.Form
	{
		public frmExports()
		{
		}

		public void Show(Form owner, SqlConnection connection, VoidDelegate fnRefreshMenus)
		{
			throw new NotImplementedException();
		}
	}
}
