using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexHRClasses;

namespace ApexSecurity
{
	/// <summary>
	/// Edits the security groups, their rights and their members.
	/// </summary>
	public class frmSecurityGroups : Form
	{
		public frmSecurityGroups()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, ApexHelp help, UserSettings userSettings)
		{
			throw new NotImplementedException();
		}
	}
}
