using System;
using System.Data;
using System.Data.SqlClient;

namespace ApexBOs
{
	/// <summary>
	/// Succession plans: who succeeds whom, for the succession reports.
	/// </summary>
	public class EmployeeSuccessors
	{
		public static IDataReader SummarizeSuccession(SqlConnection connection, EmployeeOrgFilter filter)
		{
			throw new NotImplementedException();
		}

		public static IDataReader ListAsDataReader(SqlConnection connection, EmployeeOrgFilter filter)
		{
			throw new NotImplementedException();
		}
	}
}
