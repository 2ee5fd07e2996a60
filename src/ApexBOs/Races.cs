/*
 * Returns the Races lookup's entries as ListItems through Lookups.List.
 */
using System.Data.SqlClient;
using ApexBaseClasses;

namespace ApexBOs
{
	public class Races
	{
		public static ListItem[] List(SqlConnection connection)
		{
			return Lookups.List(connection, "Races");
		}
	}
}
