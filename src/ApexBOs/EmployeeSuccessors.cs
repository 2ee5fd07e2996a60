using System;
using System.Data;
using System.Data.SqlClient;

namespace ApexBOs
{
	/// <summary>
	/// Succession plans: who succeeds whom, for the succession reports. The filter takes the
	/// employees succeeded.
	/// </summary>
	public class EmployeeSuccessors
	{
		private const string From = " FROM EmployeeSuccessors x INNER JOIN People p ON p.ID = x.PersonID INNER JOIN People s ON s.ID = x.SuccessorID"
			+ " LEFT JOIN SuccessionStages g ON g.ID = x.StageID WHERE " + EmployeeOrgFilter.Where + " ORDER BY p.ListAs, s.ListAs";

		/// <summary>
		/// Each employee's successors: Employee, Successor and the successor's FirstName and LastName.
		/// </summary>
		public static IDataReader SummarizeSuccession(SqlConnection connection, EmployeeOrgFilter filter)
		{
			return Data.Reader(connection, "SELECT p.ListAs AS Employee, s.ListAs AS Successor, s.FirstName, s.LastName" + From, filter.Args());
		}

		/// <summary>
		/// Each succession: Employee, Successor, Stage and Note.
		/// </summary>
		public static IDataReader ListAsDataReader(SqlConnection connection, EmployeeOrgFilter filter)
		{
			return Data.Reader(connection, "SELECT p.ListAs AS Employee, s.ListAs AS Successor, g.Name AS Stage, x.Note" + From, filter.Args());
		}
	}
}
