using System;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The employee's exit checklist (Exit Checklists tab). The company
	/// permission governs the checklist items.
	/// Until its table and columns are named it loads no rows.
	/// </summary>
	public class ctlEmployeChecklistExit : ctlAxGrid
	{
		/// <summary>
		/// The employee permission governs the person's rows.
		/// </summary>
		public void SetPermission(ReadWriteEnum employeePermission, ReadWriteCreateDeleteEnum companyPermission)
		{
			SetPermission((ReadWriteCreateDeleteEnum) (int) employeePermission);
		}
	}
}
