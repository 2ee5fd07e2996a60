using System;
using System.Data.SqlClient;

namespace ApexBOs
{
	/// <summary>
	/// An employee's place in the company, as the person window writes it.
	/// </summary>
	public class EmployeeOrg
	{
		public bool ActiveEmployee;
		public int DepartmentID;
		public int DivisionID;
		public int ShiftID;
		public int LocationID;
		public int ManagerID;
		public bool ManagerIDIsNull = true;
		public DateTime SeniorityBegins = DateTime.Today;
		public string EmployeeNumber = "";

		public void Update(SqlTransaction transaction, int personID)
		{
			PeopleFields.Write(transaction, personID, this);
		}
	}
}
