using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;
using ApexHRClasses;

namespace ApexCompanyCtls
{
	/// <summary>
	/// The company settings, opened on the given tab.
	/// </summary>
	public class frmCompany : System.Windows.Forms.Form
	{
		public frmCompany()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, UserSettings userSettings, CompanySettings companySettings, RequerySync locationsSync, ApexHelp help, CompanySettingsTabEnum tab)
		{
			throw new NotImplementedException();
		}
	}
}
