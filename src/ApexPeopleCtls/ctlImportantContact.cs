/*
 * Edits a person's work phone, extension, phone note and work e-mail as string properties over
 * editor fields of the same names.
 */
using System;
using ApexBaseCtls;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's work phone, extension, phone note and work e-mail.
	/// </summary>
	public class ctlImportantContact : ctlAxEditor
	{
		public ctlImportantContact()
		{
			// The order of these calls sets the order of the fields in the editor.
			AddText("WorkPhone", "Work Phone");
			AddText("Extension", "Extension");
			AddText("WorkPhoneNote", "Phone Note");
			AddText("WorkEmail", "Work E-mail");
		}

		/// <summary>
		/// Each property casts Get to string and writes through Set under the same field name as in
		/// the constructor.
		/// </summary>
		public string WorkPhone
		{
			get { return (string) Get("WorkPhone"); }
			set { Set("WorkPhone", value); }
		}

		public string Extension
		{
			get { return (string) Get("Extension"); }
			set { Set("Extension", value); }
		}

		public string WorkPhoneNote
		{
			get { return (string) Get("WorkPhoneNote"); }
			set { Set("WorkPhoneNote", value); }
		}

		public string WorkEmail
		{
			get { return (string) Get("WorkEmail"); }
			set { Set("WorkEmail", value); }
		}
	}
}
