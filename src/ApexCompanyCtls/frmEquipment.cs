using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Adds one piece of equipment. The currency comes before the connection.
	/// </summary>
	public class frmEquipment : System.Windows.Forms.Form
	{
		public frmEquipment()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, string currency, SqlConnection connection, RequerySync equipmentSync)
		{
			throw new NotImplementedException();
		}
	}
}
