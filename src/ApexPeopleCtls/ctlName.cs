using System;
using System.Data.SqlClient;
using ApexBaseCtls;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's name: title, first, middle, last, suffix and credentials.
	/// </summary>
	public class ctlName : ctlAxEditor
	{
		public ctlName()
		{
			AddText("Title", "Title");
			AddText("First", "First");
			AddText("Middle", "Middle");
			AddText("Last", "Last");
			AddText("Suffix", "Suffix");
			AddText("Credentials", "Credentials");
		}

		public string Title
		{
			get { return (string) Get("Title"); }
			set { Set("Title", value); }
		}

		public string First
		{
			get { return (string) Get("First"); }
			set { Set("First", value); }
		}

		public string Middle
		{
			get { return (string) Get("Middle"); }
			set { Set("Middle", value); }
		}

		public string Last
		{
			get { return (string) Get("Last"); }
			set { Set("Last", value); }
		}

		public string Suffix
		{
			get { return (string) Get("Suffix"); }
			set { Set("Suffix", value); }
		}

		public string Credentials
		{
			get { return (string) Get("Credentials"); }
			set { Set("Credentials", value); }
		}

		/// <summary>
		/// The fields are free text: there is no list to load.
		/// </summary>
		public void InitWithOpenConnection(SqlConnection openConnection)
		{
		}
	}
}
