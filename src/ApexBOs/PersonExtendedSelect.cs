/*
 * Carries a person's extended details as plain fields, which PeopleFields.Read fills for
 * PeopleExtended.Select.
 */
using System;

namespace ApexBOs
{
	/// <summary>
	/// A person's personal, licence, immigration and military details.
	/// </summary>
	public class PersonExtendedSelect
	{
		public string SSN = "";
		/// <summary>
		/// Each date here is a pair: the DateTime starts as today and its IsNull flag starts true,
		/// so a fresh object has no dates, and a date counts only while its flag is false.
		/// </summary>
		public DateTime DOB = DateTime.Today;
		public bool DOBIsNull = true;
		public int RaceID;
		public int MaritalStatusID;
		public string Spouse = "";
		public string Children = "";
		public int Dependents;
		public bool Smoker;
		public bool Disabled;
		public string DriverLicense = "";
		public string DriverLicenseState = "";
		public DateTime DriverLicenseExpires = DateTime.Today;
		public bool DriverLicenseExpiresIsNull = true;
		public bool CommercialDriverLicense;
		public DateTime InsuranceExpires = DateTime.Today;
		public bool InsuranceExpiresIsNull = true;
		public int I9StatusID;
		public DateTime RenewI9Status = DateTime.Today;
		public bool RenewI9StatusIsNull = true;
		public string CountryOfCitizenship = "";
		public string Visa = "";
		public DateTime VisaExpires = DateTime.Today;
		public bool VisaExpiresIsNull = true;
		public string Passport = "";
		public DateTime PassportExpires = DateTime.Today;
		public bool PassportExpiresIsNull = true;
		/// <summary>
		/// Starts as the enum's zero value.
		/// </summary>
		public MilitaryServiceEnum MilitaryServiceMask;
	}
}
