/*
 * Edits a person's mobile, home office, pager, toll-free and work fax numbers as five string
 * properties, each backed by an editor field of the same name.
 */
using System;
using ApexBaseCtls;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's other phones: mobile, home office, pager, toll-free and work fax.
	/// </summary>
	public class ctlImportantPhone : ctlAxEditor
	{
		public ctlImportantPhone()
		{
			// These are free-text fields, so no lookup list has to be loaded before use.
			AddText("MobilePhone", "Mobile");
			AddText("HomeOfficePhone", "Home Office");
			AddText("Pager", "Pager");
			AddText("TollFreePhone", "Toll-free");
			AddText("WorkFax", "Work Fax");
		}

		/// <summary>
		/// Every getter casts Get to string and every setter calls Set. A property and its field
		/// are linked only by the name string, so a misspelling breaks the link.
		/// </summary>
		public string MobilePhone
		{
			get { return (string) Get("MobilePhone"); }
			set { Set("MobilePhone", value); }
		}

		public string HomeOfficePhone
		{
			get { return (string) Get("HomeOfficePhone"); }
			set { Set("HomeOfficePhone", value); }
		}

		public string Pager
		{
			get { return (string) Get("Pager"); }
			set { Set("Pager", value); }
		}

		public string TollFreePhone
		{
			get { return (string) Get("TollFreePhone"); }
			set { Set("TollFreePhone", value); }
		}

		public string WorkFax
		{
			get { return (string) Get("WorkFax"); }
			set { Set("WorkFax", value); }
		}
	}
}
