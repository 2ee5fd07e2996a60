using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexPeopleCtls
{
	/// <summary>
	/// Edits the test choices.
	/// </summary>
	public class frmTests : Form
	{
		public frmTests()
		{
		}

		/// <summary>
		/// Signals testSync when the list changed.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, RequerySync testSync)
		{
			throw new NotImplementedException();
		}
	}
}
