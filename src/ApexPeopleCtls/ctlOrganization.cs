/*
 * Edits the employee's place in the organization through five choice lists: department, division,
 * location, shift and manager. Requery fills the lists on an open connection the caller owns. The
 * properties then read and write the chosen IDs, with manager ID 0 standing for no manager.
 */
using System;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;
using ApexHRClasses;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The employee's department, division, location, shift and manager.
	/// </summary>
	public class ctlOrganization : ctlAxEditor
	{
		public ctlOrganization()
		{
			AddCombo("DepartmentID", "Department");
			AddCombo("DivisionID", "Division");
			AddCombo("LocationID", "Location");
			AddCombo("ShiftID", "Shift");
			AddCombo("ManagerID", "Manager");
		}

		public int DepartmentID
		{
			get { return (int) Get("DepartmentID"); }
			set { Set("DepartmentID", value); }
		}

		public int DivisionID
		{
			get { return (int) Get("DivisionID"); }
			set { Set("DivisionID", value); }
		}

		public int LocationID
		{
			get { return (int) Get("LocationID"); }
			set { Set("LocationID", value); }
		}

		public int ShiftID
		{
			get { return (int) Get("ShiftID"); }
			set { Set("ShiftID", value); }
		}

		/// <summary>
		/// The manager chosen; null for none.
		/// </summary>
		public NullableID ManagerID
		{
			get
			{
				// A stored 0 means no manager, so 0 becomes a null ID; for example, 17 gives a
				// non-null ID of 17.
				int nManagerID = (int) Get("ManagerID");
				return new NullableID(nManagerID == 0, nManagerID);
			}
		}

		/// <summary>
		/// Fills the choice lists and selects the manager, on the caller's open connection.
		/// </summary>
		public void Requery(SqlConnection openConnection, NullableID managerID, RequerySyncs syncs)
		{
			Fill("DepartmentID", Lookups.List(openConnection, "Departments"), true);
			Fill("DivisionID", Lookups.List(openConnection, "Divisions"), true);
			Fill("LocationID", Lookups.List(openConnection, "Locations"), true);
			Fill("ShiftID", Lookups.List(openConnection, "Shifts"), true);
			Fill("ManagerID", Employees.List(openConnection, true), true);
			// Comes after the manager list is filled, so the ID has a list to select from. A null
			// managerID selects 0, the same no-manager value the getter reads back.
			Set("ManagerID", managerID.IsNull ? 0 : managerID.ID);
		}
	}
}
