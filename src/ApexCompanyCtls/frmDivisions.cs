using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Edits the divisions.
	/// </summary>
	public class frmDivisions : System.Windows.Forms.Form
	{
		public frmDivisions()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, RequerySync divisionsSync)
		{
			throw new NotImplementedException();
		}
	}
}
