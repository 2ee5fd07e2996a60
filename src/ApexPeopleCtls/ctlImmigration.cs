/*
 * Edits a person's I-9 status, visa, citizenship and passport details. The I-9 status is a combo
 * whose list InitWithOpenConnection fills. Each date added with true has an IsNull property beside
 * it, so a caller reads or sets the flag as well as the date. The other fields are plain strings.
 */
using System;
using System.Data.SqlClient;
using ApexBaseCtls;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's Form I-9 status, visa, citizenship and passport.
	/// </summary>
	public class ctlImmigration : ctlAxEditor
	{
		public ctlImmigration()
		{
			// The combo is empty until InitWithOpenConnection fills it from the I9Statuses lookup.
			AddCombo("I9StatusID", "I-9 Status");
			// Each date added with true is paired below with an IsNull property for the same
			// field.
			AddDate("RenewI9Status", "Renew I-9", true);
			AddText("Visa", "Visa");
			AddDate("VisaExpires", "Visa Expires", true);
			AddText("Country", "Citizenship");
			AddText("Passport", "Passport");
			AddDate("PassportExpires", "Passport Expires", true);
		}

		public int I9StatusID
		{
			// The status is cast straight to int.
			get { return (int) Get("I9StatusID"); }
			set { Set("I9StatusID", value); }
		}

		public DateTime RenewI9Status
		{
			// The date alone cannot tell whether the field is null, so check RenewI9StatusIsNull
			// first.
			get { return (DateTime) Get("RenewI9Status"); }
			set { Set("RenewI9Status", value); }
		}

		public bool RenewI9StatusIsNull
		{
			// IsNull and SetNull use the same field name as the date, so the flag and the value
			// stay paired.
			get { return IsNull("RenewI9Status"); }
			set { SetNull("RenewI9Status", value); }
		}

		public string Visa
		{
			get { return (string) Get("Visa"); }
			set { Set("Visa", value); }
		}

		public DateTime VisaExpires
		{
			get { return (DateTime) Get("VisaExpires"); }
			set { Set("VisaExpires", value); }
		}

		public bool VisaExpiresIsNull
		{
			get { return IsNull("VisaExpires"); }
			set { SetNull("VisaExpires", value); }
		}

		public string Country
		{
			get { return (string) Get("Country"); }
			set { Set("Country", value); }
		}

		public string Passport
		{
			get { return (string) Get("Passport"); }
			set { Set("Passport", value); }
		}

		public DateTime PassportExpires
		{
			get { return (DateTime) Get("PassportExpires"); }
			set { Set("PassportExpires", value); }
		}

		public bool PassportExpiresIsNull
		{
			get { return IsNull("PassportExpires"); }
			set { SetNull("PassportExpires", value); }
		}

		/// <summary>
		/// Needs a connection that is already open; it opens and closes nothing itself.
		/// </summary>
		public void InitWithOpenConnection(SqlConnection openConnection)
		{
			Fill("I9StatusID", Lookups.List(openConnection, "I9Statuses"), true);
		}
	}
}
