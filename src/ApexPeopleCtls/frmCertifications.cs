using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexPeopleCtls
{
	/// <summary>
	/// Edits the certification choices.
	/// </summary>
	public class frmCertifications : Form
	{
		public frmCertifications()
		{
		}

		/// <summary>
		/// Signals certificationSync when the list changed.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, RequerySync certificationSync)
		{
			throw new NotImplementedException();
		}
	}
}
