using System.Data.SqlClient;
using ApexBaseClasses;

namespace ApexBOs
{
	public class Periods
	{
		public static ListItem[] ListAsListItems(SqlConnection connection)
		{
			return Lookups.List(connection, "Periods");
		}
	}
}
