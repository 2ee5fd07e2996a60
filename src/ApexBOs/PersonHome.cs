/*
 * Holds a person's home contact fields and writes them for one person ID through
 * PeopleFields.Write.
 */
using System;
using System.Data.SqlClient;

namespace ApexBOs
{
	/// <summary>
	/// A person's home contact.
	/// </summary>
	public class PersonHome
	{
		public string HomeEmail = "";
		public string HomePhone = "";
		public string HomeFax = "";
		public string HomeAddress = "";
		public string HomeAddress2 = "";
		public string HomeCity = "";
		public string HomeState = "";
		public string HomeZip = "";
		public string HomeCountry = "";

		public string FullHomeAddress
		{
			// Built on every read from the six address parts, so it never lags behind a changed
			// field.
			get { return People.FormatAddress(HomeAddress, HomeAddress2, HomeCity, HomeState, HomeZip, HomeCountry); }
		}

		public void Update(SqlTransaction transaction, int personID)
		{
			PeopleFields.Write(transaction, personID, this);
		}
	}
}
