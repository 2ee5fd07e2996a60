/*
 * Edits the six home address fields of a person and exposes each one as a string property that
 * reads and writes the editor field of the same name.
 */
using System;
using System.Data.SqlClient;
using ApexBaseCtls;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's home address.
	/// </summary>
	public class ctlHomeAddress : ctlAxEditor
	{
		public ctlHomeAddress()
		{
			AddText("HomeAddress", "Home Address");
			// The empty label gives the second address line a field with no caption of its own.
			AddText("HomeAddress2", "");
			AddText("HomeCity", "City");
			AddText("HomeState", "State");
			AddText("HomeZip", "Zip");
			AddText("HomeCountry", "Country");
		}

		public string HomeAddress
		{
			// Get returns an object, so each getter casts it to string; the property names must
			// match the field names added above.
			get { return (string) Get("HomeAddress"); }
			// Set writes straight to the named editor field, so the property and the field always
			// hold the same value.
			set { Set("HomeAddress", value); }
		}

		public string HomeAddress2
		{
			get { return (string) Get("HomeAddress2"); }
			set { Set("HomeAddress2", value); }
		}

		public string HomeCity
		{
			get { return (string) Get("HomeCity"); }
			set { Set("HomeCity", value); }
		}

		public string HomeState
		{
			get { return (string) Get("HomeState"); }
			set { Set("HomeState", value); }
		}

		public string HomeZip
		{
			get { return (string) Get("HomeZip"); }
			set { Set("HomeZip", value); }
		}

		public string HomeCountry
		{
			get { return (string) Get("HomeCountry"); }
			set { Set("HomeCountry", value); }
		}

		/// <summary>
		/// The fields are free text: there is no list to load.
		/// </summary>
		public void InitWithOpenConnection(SqlConnection openConnection)
		{
		}
	}
}
