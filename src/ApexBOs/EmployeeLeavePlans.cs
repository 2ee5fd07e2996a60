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
			return Convert.ToInt32(Data.Scalar(connection, "SELECT COUNT(*) FROM EmployeeLeavePlans WHERE PersonID = @ID", "@ID", personID));
		}
	}
}
