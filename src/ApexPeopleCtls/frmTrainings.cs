using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexPeopleCtls
{
	/// <summary>
	/// Edits the training courses.
	/// </summary>
	public class frmTrainings : Form
	{
		public frmTrainings()
		{
		}

		/// <summary>
		/// Signals trainingSync when the list changed.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, RequerySync trainingSync)
		{
			throw new NotImplementedException();
		}
	}
}
