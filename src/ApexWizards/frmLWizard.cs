using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexHRClasses;

namespace ApexWizards
{
	/// <summary>
	/// The leave setup wizard.
	/// </summary>
	public class frmLWizard : System.Windows.Forms.Form
	{
		public frmLWizard()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, RequerySyncs syncs, ApexHelp help)
		{
			throw new NotImplementedException();
		}
	}
}
