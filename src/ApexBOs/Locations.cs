using System.Data.SqlClient;
using ApexBaseClasses;

namespace ApexBOs
{
	public class Locations
	{
		public static ListItem[] ListAsListItems(SqlConnection connection)
		{
			return ListAsListItems(connection, true);
		}

		/// <summary>
		/// The list by name; without includeEmpty, only entries that active employees are in.
		/// </summary>
		public static ListItem[] ListAsListItems(SqlConnection connection, bool includeEmpty)
		{
			return Lookups.List(connection, "Locations", includeEmpty);
		}
	}
}
