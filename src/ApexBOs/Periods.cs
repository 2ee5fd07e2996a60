using System.Data.SqlClient;
using ApexBaseClasses;

namespace ApexBOs
{
	/// <summary>
	/// The pay periods, shortest first.
	/// </summary>
	public class Periods
	{
		public static ListItem[] ListAsListItems(SqlConnection connection)
		{
			return Data.ListItems(connection, "SELECT ID, Name FROM Periods ORDER BY ID");
		}
	}
}
