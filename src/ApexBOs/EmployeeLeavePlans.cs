using System;
using System.Data.SqlClient;

namespace ApexBOs
{
	public class EmployeeLeavePlans
	{
		/// <summary>
		/// How many leave accrual plans the employee is in.
		/// </summary>
		public static int Count(SqlConnection connection, int personID)
		{
			throw new NotImplementedException();
		}
	}
}
