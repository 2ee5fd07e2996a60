/*
 * Saves the pay settings for a person with PeopleFields.Write, inside the caller's transaction.
 */
using System;
using System.Data.SqlClient;

namespace ApexBOs
{
	public class EmployeePayStep : EmployeePayStepSelect
	{
		public void Update(SqlTransaction transaction, int personID)
		{
			PeopleFields.Write(transaction, personID, this);
		}
	}
}
