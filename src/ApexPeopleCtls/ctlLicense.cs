/*
 * Edits a person's driver licence: number, state, licence and insurance expiry dates and a
 * commercial-licence check box. Both dates can be null and each has an IsNull property, so a
 * caller handles a date as a pair of value and flag.
 */
using System;
using System.Data.SqlClient;
using ApexBaseCtls;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's driver licence and its insurance.
	/// </summary>
	public class ctlLicense : ctlAxEditor
	{
		public ctlLicense()
		{
			AddText("LicenseNumber", "License");
			AddText("State", "State");
			// Both expiry dates are added with true, and each is paired below with an IsNull
			// property.
			AddDate("LicenseExpires", "Expires", true);
			AddDate("InsuranceExpires", "Insurance Expires", true);
			// The check box is read and written as a bool through the CDL property.
			AddCheck("CDL", "Commercial Driver License");
		}

		public string LicenseNumber
		{
			get { return (string) Get("LicenseNumber"); }
			set { Set("LicenseNumber", value); }
		}

		public string State
		{
			get { return (string) Get("State"); }
			set { Set("State", value); }
		}

		public DateTime LicenseExpires
		{
			// Check LicenseExpiresIsNull before trusting this value.
			get { return (DateTime) Get("LicenseExpires"); }
			set { Set("LicenseExpires", value); }
		}

		public bool LicenseExpiresIsNull
		{
			get { return IsNull("LicenseExpires"); }
			set { SetNull("LicenseExpires", value); }
		}

		public DateTime InsuranceExpires
		{
			get { return (DateTime) Get("InsuranceExpires"); }
			set { Set("InsuranceExpires", value); }
		}

		public bool InsuranceExpiresIsNull
		{
			get { return IsNull("InsuranceExpires"); }
			set { SetNull("InsuranceExpires", value); }
		}

		public bool CDL
		{
			// The cast to bool expects the check-box field to hold a boxed bool.
			get { return (bool) Get("CDL"); }
			set { Set("CDL", value); }
		}

		/// <summary>
		/// The fields are free text: there is no list to load.
		/// </summary>
		public void InitWithOpenConnection(SqlConnection openConnection)
		{
		}
	}
}
