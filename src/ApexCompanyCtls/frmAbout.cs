using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBOs;
using ApexHRClasses;

namespace ApexCompanyCtls
{
	/// <summary>
	/// About the program and its registration; it may change CompanySettings.Product.
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		public frmAbout()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, CompanySettings companySettings, UserSettings userSettings, string version)
		{
			throw new NotImplementedException();
		}
	}
}
