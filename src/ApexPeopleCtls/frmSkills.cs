using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexPeopleCtls
{
	/// <summary>
	/// Edits the skill choices.
	/// </summary>
	public class frmSkills : Form
	{
		public frmSkills()
		{
		}

		/// <summary>
		/// Signals skillSync when the list changed.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, RequerySync skillSync)
		{
			throw new NotImplementedException();
		}
	}
}
