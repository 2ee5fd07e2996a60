using System;
using ApexBaseClasses;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The people this employee succeeds (Succession tab, "Succeeds"): the same succession rows
	/// as ctlEmployeeSuccessor, seen from the successor's side.
	/// </summary>
	public class ctlEmployeeSuccessor1 : ctlEmployeeSuccessor
	{
		public ctlEmployeeSuccessor1() : base("SuccessorID", "PersonID", "Employee")
		{
		}

		/// <summary>
		/// The successor whose rows are loaded; null when none is.
		/// </summary>
		public NullableID SuccessorID
		{
			get { return EmployeeID; }
		}
	}
}
