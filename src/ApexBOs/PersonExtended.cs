using System;
using System.Data.SqlClient;

namespace ApexBOs
{
	/// <summary>
	/// A person's personal details, as the person window writes them.
	/// </summary>
	public class PersonExtended : PersonExtendedSelect
	{
		public int PersonID;

		public void Update(SqlTransaction transaction)
		{
			PeopleFields.Write(transaction, PersonID, this);
		}
	}
}
