using System;
using System.Data;
using System.Data.SqlClient;
using ApexBaseClasses;

namespace ApexBOs
{
	public class I9Statuses
	{
		public static ListItem[] List(SqlConnection connection)
		{
			return Lookups.List(connection, "I9Statuses");
		}

		/// <summary>
		/// The number of active employees with each I-9 status: Status, Employees.
		/// </summary>
		public static DataTable ImmigrationSummaryTable(SqlConnection connection)
		{
			return Data.Table(connection, "SELECT s.Name AS Status, COUNT(*) AS Employees FROM People p INNER JOIN I9Statuses s ON s.ID = p.I9StatusID"
				+ " WHERE (p.RoleMask & 1) <> 0 AND p.ActiveEmployee = 1 GROUP BY s.Name ORDER BY s.Name");
		}

		/// <summary>
		/// Employees' visas (1), passports (2) or work authorizations, the I-9 status to renew (3):
		/// Employee, Document, Expires.
		/// </summary>
		public static IDataReader ListVisaPassportAsDataReader(SqlConnection connection, int which)
		{
			string[] rgDocuments = { "p.Visa", "p.Passport", "s.Name" };
			string[] rgDates = { "p.VisaExpires", "p.PassportExpires", "p.RenewI9Status" };
			string[] rgConditions = { "p.Visa <> ''", "p.Passport <> ''", "p.RenewI9Status IS NOT NULL" };
			return Data.Reader(connection, "SELECT p.ListAs AS Employee, " + rgDocuments[which - 1] + " AS Document, " + rgDates[which - 1] + " AS Expires FROM People p"
				+ " LEFT JOIN I9Statuses s ON s.ID = p.I9StatusID WHERE (p.RoleMask & 1) <> 0 AND p.ActiveEmployee = 1 AND " + rgConditions[which - 1] + " ORDER BY p.ListAs");
		}
	}
}
