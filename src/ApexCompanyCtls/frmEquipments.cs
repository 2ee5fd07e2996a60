using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexHRClasses;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Lists and edits the equipment.
	/// </summary>
	public class frmEquipments : System.Windows.Forms.Form
	{
		public frmEquipments()
		{
		}

		public void Show(Form owner, SqlConnection connection, string currency, UserSettings settings, RequerySync equipmentSync)
		{
			throw new NotImplementedException();
		}
	}
}
