/*
 * Holds a person's name and work contact fields, with text defaulting to empty strings, and saves
 * them for one person ID.
 */
using System;
using System.Data.SqlClient;

namespace ApexBOs
{
	/// <summary>
	/// A person's name and work contact, as the person window writes them.
	/// </summary>
	public class Person
	{
		public string Title = "";
		public string FirstName = "";
		public string MiddleName = "";
		public string LastName = "";
		public string Suffix = "";
		public string Credentials = "";
		public bool Male;
		public string WorkEmail = "";
		public string WorkPhone = "";
		public string Extension = "";
		public string WorkPhoneNote = "";
		public string WorkFax = "";
		public string TollFreePhone = "";
		public string MobilePhone = "";
		public string HomeOfficePhone = "";
		public string Pager = "";
		public string Note = "";
		public string WorkAddress = "";
		public string WorkAddress2 = "";
		public string WorkCity = "";
		public string WorkState = "";
		public string WorkZip = "";
		public string WorkCountry = "";

		public void Update(SqlTransaction transaction, int personID)
		{
			PeopleFields.Write(transaction, personID, this);
			// ListAs and FullName are derived columns, rebuilt here from the first, middle and
			// last names and the suffix so they match what PeopleFields.Write just stored; Title
			// and Credentials don't feed them. Both writes share the caller's transaction, so they
			// commit or roll back together.
			Data.Execute(transaction, "UPDATE People SET ListAs = @ListAs, FullName = @FullName WHERE ID = @ID",
				"@ListAs", People.GetListAs(FirstName, MiddleName, LastName, Suffix), "@FullName", People.GetFullName(FirstName, MiddleName, LastName, Suffix), "@ID", personID);
		}
	}
}
