/*
 * Lists the marital statuses through the shared Lookups reader by table name.
 */
using System.Data.SqlClient;
using ApexBaseClasses;

namespace ApexBOs
{
	public class MaritalStatuses
	{
		public static ListItem[] List(SqlConnection connection)
		{
			return Lookups.List(connection, "MaritalStatuses");
		}
	}
}
