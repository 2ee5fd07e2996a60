/*
 * Holds the termination reason and rehire flag; Update writes both to the person's People row in
 * the caller's transaction.
 */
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
			Data.Execute(transaction, "UPDATE People SET TerminationReason = @Reason, Rehire = @Rehire WHERE ID = @ID", "@Reason", Reason, "@Rehire", Rehire, "@ID", personID);
		}
	}
}
