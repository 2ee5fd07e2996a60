using System;
using System.Data.SqlClient;

namespace ApexBOs
{
	public class EmployeePayStep : EmployeePayStepSelect
	{
		public void Update(SqlTransaction transaction, int personID)
		{
			throw new NotImplementedException();
		}
	}
}
