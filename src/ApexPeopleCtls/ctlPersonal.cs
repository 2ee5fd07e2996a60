/*
 * Edits a person's birth date, SSN, race, marital status, dependents, spouse, children, smoking
 * and disability. The race and marital-status combos are filled by InitWithOpenConnection. Each
 * field is exposed as a typed property over the editor field of the same name, and the birth date
 * has an IsNull pair because it can be empty.
 */
using System;
using System.Data.SqlClient;
using ApexBaseCtls;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's birth date, SSN, race, marital status, family, smoking and disability.
	/// </summary>
	public class ctlPersonal : ctlAxEditor
	{
		public ctlPersonal()
		{
			// Added with true and paired with DOBIsNull, so check that flag before using DOB.
			AddDate("DOB", "Birth Date", true);
			AddText("SSN", "SSN");
			AddCombo("RaceID", "Race");
			AddCombo("MaritalStatusID", "Marital Status");
			// Zero decimals keeps the dependents count whole.
			AddNumber("Dependants", "Dependents", 0);
			AddText("Spouse", "Spouse");
			AddText("Children", "Children");
			AddCheck("Smoker", "Smoker");
			AddCheck("Disabled", "Disabled");
		}

		public DateTime DOB
		{
			get { return (DateTime) Get("DOB"); }
			set { Set("DOB", value); }
		}

		public bool DOBIsNull
		{
			get { return IsNull("DOB"); }
			set { SetNull("DOB", value); }
		}

		public string SSN
		{
			get { return (string) Get("SSN"); }
			set { Set("SSN", value); }
		}

		public int RaceID
		{
			// The combo IDs are unboxed straight to int.
			get { return (int) Get("RaceID"); }
			set { Set("RaceID", value); }
		}

		public int MaritalStatusID
		{
			get { return (int) Get("MaritalStatusID"); }
			set { Set("MaritalStatusID", value); }
		}

		public int Dependants
		{
			// Convert.ToInt32 is used because the number field may not hold a boxed int, and a
			// direct cast would then throw.
			get { return Convert.ToInt32(Get("Dependants")); }
			set { Set("Dependants", value); }
		}

		public string Spouse
		{
			get { return (string) Get("Spouse"); }
			set { Set("Spouse", value); }
		}

		public string Children
		{
			get { return (string) Get("Children"); }
			set { Set("Children", value); }
		}

		public bool Smoker
		{
			get { return (bool) Get("Smoker"); }
			set { Set("Smoker", value); }
		}

		public bool Disabled
		{
			get { return (bool) Get("Disabled"); }
			set { Set("Disabled", value); }
		}

		/// <summary>
		/// Needs an open connection. Both combos are filled from their lookup tables, and this must
		/// run before a RaceID or MaritalStatusID is set.
		/// </summary>
		public void InitWithOpenConnection(SqlConnection openConnection)
		{
			Fill("RaceID", Lookups.List(openConnection, "Races"), true);
			Fill("MaritalStatusID", Lookups.List(openConnection, "MaritalStatuses"), true);
		}
	}
}
