using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexPeopleCtls
{
	/// <summary>
	/// Defines the custom fields that every person has.
	/// </summary>
	public class frmCustomFields : Form
	{
		public frmCustomFields()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
