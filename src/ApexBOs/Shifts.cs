/*
 * Returns the Shifts lookup's entries as ListItems through Lookups.List.
 */
using System.Data.SqlClient;
using ApexBaseClasses;

namespace ApexBOs
{
	public class Shifts
	{
		public static ListItem[] ListAsItems(SqlConnection connection)
		{
			return Lookups.List(connection, "Shifts");
		}
	}
}
