using System;
using System.Data.SqlClient;

namespace ApexBOs
{
	public class EmployeeTermination
	{
		public string Reason = "";
		public bool Rehire;

		public void Update(SqlTransaction transaction, int personID)
		{
			throw new NotImplementedException();
		}
	}
}
