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

		public static DataTable ImmigrationSummaryTable(SqlConnection connection)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Employees' visas (1), passports (2) or work permits (3).
		/// </summary>
		public static IDataReader ListVisaPassportAsDataReader(SqlConnection connection, int which)
		{
			throw new NotImplementedException();
		}
	}
}
