/*
 * Loads a person's extended details into a new PersonExtendedSelect, giving null when
 * PeopleFields.Read returns false.
 */
using System;
using System.Data.SqlClient;

namespace ApexBOs
{
	public class PeopleExtended
	{
		public static PersonExtendedSelect Select(SqlConnection connection, int personID)
		{
			PersonExtendedSelect oPerson = new PersonExtendedSelect();
			return PeopleFields.Read(connection, personID, oPerson) ? oPerson : null;
		}
	}
}
