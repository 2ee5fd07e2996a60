using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexPeopleCtls
{
	/// <summary>
	/// Edits the unions people can belong to.
	/// </summary>
	public class frmUnions : Form
	{
		public frmUnions()
		{
		}

		/// <summary>
		/// Signals unionSync when the list changed.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, RequerySync unionSync)
		{
			throw new NotImplementedException();
		}
	}
}
