/*
 * Edits a person's home phone, home fax and home e-mail, each as a string property backed by an
 * editor field of the same name.
 */
using System;
using ApexBaseCtls;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's home phone, fax and e-mail.
	/// </summary>
	public class ctlHomeContact : ctlAxEditor
	{
		public ctlHomeContact()
		{
			// Field names here are the keys the properties use with Get and Set, so renaming one
			// means renaming both.
			AddText("HomePhone", "Home Phone");
			AddText("HomeFax", "Home Fax");
			AddText("Email", "Home E-mail");
		}

		public string HomePhone
		{
			get { return (string) Get("HomePhone"); }
			set { Set("HomePhone", value); }
		}

		public string HomeFax
		{
			get { return (string) Get("HomeFax"); }
			set { Set("HomeFax", value); }
		}

		public string Email
		{
			get { return (string) Get("Email"); }
			set { Set("Email", value); }
		}
	}
}
