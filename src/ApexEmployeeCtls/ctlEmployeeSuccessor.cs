using System;
using ApexBaseCtls;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The people who succeed this employee (Succession tab, "Succeeded by"): the succession
	/// rows whose PersonID is this employee, each naming a successor and a stage.
	/// </summary>
	public class ctlEmployeeSuccessor : ctlAxGrid
	{
		/// <summary>
		/// The employees by list-as name, as a lookup table of ID and Name.
		/// </summary>
		private const string Employees = "(SELECT ID, ListAs AS Name FROM People WHERE (RoleMask & 1) <> 0) e";

		public ctlEmployeeSuccessor() : this("PersonID", "SuccessorID", "Successor")
		{
		}

		/// <summary>
		/// The succession rows whose keyColumn is this employee, naming the other employee in
		/// otherColumn.
		/// </summary>
		protected ctlEmployeeSuccessor(string keyColumn, string otherColumn, string otherCaption)
		{
			ListOf("EmployeeSuccessors", keyColumn);
			AddListColumn(otherColumn, otherCaption, Employees);
			AddListColumn("StageID", "Stage", "SuccessionStages");
			AddListColumn("Note", "Note", typeof(string));
		}
	}
}
