/*
 * Edits the six work address fields of a person and exposes each as a string property that reads
 * and writes the editor field of the same name.
 */
using System;
using System.Data.SqlClient;
using ApexBaseCtls;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's work address.
	/// </summary>
	public class ctlWorkAddress : ctlAxEditor
	{
		public ctlWorkAddress()
		{
			AddText("WorkAddress", "Work Address");
			// The empty label gives the second address line a field with no caption of its own.
			AddText("WorkAddress2", "");
			AddText("WorkCity", "City");
			AddText("WorkState", "State");
			AddText("WorkZip", "Zip");
			AddText("WorkCountry", "Country");
		}

		public string WorkAddress
		{
			// Get returns an object, so each getter casts it to string; the property names must
			// match the field names added above.
			get { return (string) Get("WorkAddress"); }
			// Set writes straight to the named editor field, so the property and the field always
			// hold the same value.
			set { Set("WorkAddress", value); }
		}

		public string WorkAddress2
		{
			get { return (string) Get("WorkAddress2"); }
			set { Set("WorkAddress2", value); }
		}

		public string WorkCity
		{
			get { return (string) Get("WorkCity"); }
			set { Set("WorkCity", value); }
		}

		public string WorkState
		{
			get { return (string) Get("WorkState"); }
			set { Set("WorkState", value); }
		}

		public string WorkZip
		{
			get { return (string) Get("WorkZip"); }
			set { Set("WorkZip", value); }
		}

		public string WorkCountry
		{
			get { return (string) Get("WorkCountry"); }
			set { Set("WorkCountry", value); }
		}

		/// <summary>
		/// The fields are free text: there is no list to load.
		/// </summary>
		public void InitWithOpenConnection(SqlConnection openConnection)
		{
		}
	}
}
