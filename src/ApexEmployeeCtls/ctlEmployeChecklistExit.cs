using System;
using ApexBaseCtls;
using ApexBOs;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The employee's exit checklist (Exit Checklists tab): each item of the company's
	/// checklist, ticked when done. The company permission governs the checklist items.
	/// </summary>
	public class ctlEmployeChecklistExit : ctlAxGrid
	{
		public ctlEmployeChecklistExit()
		{
			ListOf("EmployeeChecklistExit", "PersonID", "ChecklistExitItems", "ItemID");
			AddListColumn("ItemID", "Item", "ChecklistExitItems");
			AddListColumn("Done", "Done", typeof(bool));
			AddListColumn("Date", "Date", typeof(DateTime));
			AddListColumn("Note", "Note", typeof(string));
		}

		/// <summary>
		/// The employee permission governs the person's rows.
		/// </summary>
		public void SetPermission(ReadWriteEnum employeePermission, ReadWriteCreateDeleteEnum companyPermission)
		{
			SetPermission((ReadWriteCreateDeleteEnum) (int) employeePermission);
		}
	}
}
