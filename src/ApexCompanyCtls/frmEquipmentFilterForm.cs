using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;
using ApexHRClasses;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Filter for the equipment report.
	/// </summary>
	public class frmEquipmentFilterForm : System.Windows.Forms.Form
	{
		public frmEquipmentFilterForm()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, EquipmentAvailabilityEnum availability, NullableID personID, UserSettings settings)
		{
			throw new NotImplementedException();
		}
	}
}
