using System.Data.SqlClient;
using ApexBaseClasses;

namespace ApexBOs
{
	/// <summary>
	/// The company's lookup lists: each is a table of ID and Name.
	/// </summary>
	public class Lookups
	{
		public static ListItem[] List(SqlConnection connection, string table)
		{
			return Data.ListItems(connection, "SELECT ID, Name FROM " + table + " ORDER BY Name");
		}

		/// <summary>
		/// The list by name; without includeEmpty, only entries that active employees are in.
		/// The table is one the code names, never a user's text.
		/// </summary>
		public static ListItem[] List(SqlConnection connection, string table, bool includeEmpty)
		{
			if (includeEmpty)
			{
				return List(connection, table);
			}
			string tColumn = table.Substring(0, table.Length - 1) + "ID";
			return Data.ListItems(connection, "SELECT ID, Name FROM " + table + " WHERE ID IN (SELECT " + tColumn + " FROM People WHERE ActiveEmployee = 1) ORDER BY Name");
		}
	}
}
