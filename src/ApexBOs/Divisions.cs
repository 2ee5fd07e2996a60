/*
 * Lists the divisions through the shared Lookups reader by table name.
 */
using System.Data.SqlClient;
using ApexBaseClasses;

namespace ApexBOs
{
	public class Divisions
	{
		public static ListItem[] List(SqlConnection connection)
		{
			return Lookups.List(connection, "Divisions");
		}
	}
}
