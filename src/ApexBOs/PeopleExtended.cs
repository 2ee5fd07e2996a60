using System;
using System.Data.SqlClient;

namespace ApexBOs
{
	public class PeopleExtended
	{
		public static PersonExtendedSelect Select(SqlConnection connection, int personID)
		{
			throw new NotImplementedException();
		}
	}
}
