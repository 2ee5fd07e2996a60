/*
 * Saves the review date for a person with PeopleFields.Write, inside the caller's transaction.
 */
using System;
using System.Data.SqlClient;

namespace ApexBOs
{
	public class EmployeeReviewInfo : EmployeeReviewInfoSelect
	{
		public void Update(SqlTransaction transaction, int personID)
		{
			PeopleFields.Write(transaction, personID, this);
		}
	}
}
