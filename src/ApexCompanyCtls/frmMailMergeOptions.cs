using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexHRClasses;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Mail merge; it is given the logon so it can connect on its own.
	/// </summary>
	public class frmMailMergeOptions : System.Windows.Forms.Form
	{
		public frmMailMergeOptions()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, bool sspi, string password, ApexHelp help)
		{
			throw new NotImplementedException();
		}
	}
}
