using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Edits the locations.
	/// </summary>
	public class frmLocations : System.Windows.Forms.Form
	{
		public frmLocations()
		{
		}

		public void Show(Form owner, SqlConnection connection, RequerySync locationsSync)
		{
			throw new NotImplementedException();
		}
	}
}
