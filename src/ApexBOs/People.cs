/*
 * Works on the People table: it builds display names and addresses from their parts, finds and
 * deletes people, reads their work and home records and grid rows, updates one field at a time and
 * lists distinct values for pickers. Name formatting goes through Join, which drops empty parts,
 * so ListAs and FullName stay the same whether set at insert or rebuilt after a name change.
 * Updates and deletes run in one transaction, so a failure leaves the person as before.
 */
using System;
using System.Collections;
using System.Data;
using System.Text.RegularExpressions;
using System.Data.SqlClient;

namespace ApexBOs
{
	/// <summary>
	/// People: names, contacts, searches and the people-grid rows.
	/// </summary>
	public class People
	{
		/// <summary>
		/// The tables of a person's lists, each keyed by PersonID: deleting a person deletes
		/// their rows.
		/// </summary>
		private static readonly string[] s_rgPersonTables = new string[] { "EmployeeStatusHistory", "EmployeePositions", "EmergencyContacts", "EmployeeCommunications", "PersonCustomFieldValues", "PersonEmployers", "PersonSkills", "PersonUnions",
			"EmployeeSuccessors", "EmployeeReviews", "PersonTests", "PersonTrainings", "PersonEducation", "PersonCertifications", "PersonContinuingEducation", "EmployeeChecklistExit", "EmployeeLeavePlans" };

		/// <summary>
		/// The most people a search returns.
		/// </summary>
		private const int MaxFound = 50;

		public static string GetFullName(string first, string middle, string last, string suffix)
		{
			// Parts are joined by spaces, skipping empty ones: ("Ann", "", "Lee", "Jr") gives "Ann
			// Lee Jr".
			return Join(" ", first, middle, last, suffix);
		}

		public static string GetListAs(string first, string middle, string last, string suffix)
		{
			// Last name, a comma, then the rest: ("Ann", "", "Lee", "Jr") gives "Lee, Ann Jr";
			// with no last name Join drops the comma, giving "Ann Jr".
			return Join(", ", last, Join(" ", first, middle, suffix));
		}

		public static string FormatAddress(string address, string address2, string city, string state, string zip, string country)
		{
			// City and state are joined by a comma and the zip by a space, so "C", "S", "Z" give
			// the line "C, S Z"; lines are separated by CRLF and empty ones are dropped.
			return Join("\r\n", address, address2, Join(" ", Join(", ", city, state), zip), country);
		}

		/// <summary>
		/// The parts that are not empty, joined by the separator.
		/// </summary>
		private static string Join(string separator, params string[] parts)
		{
			ArrayList rgParts = new ArrayList();
			foreach (string tPart in parts)
			{
				// Null and whitespace-only parts are skipped and the rest trimmed; when all are
				// empty the result is an empty string.
				if (tPart != null && tPart.Trim().Length > 0)
				{
					rgParts.Add(tPart.Trim());
				}
			}
			return string.Join(separator, (string[]) rgParts.ToArray(typeof(string)));
		}

		public static string GetFullNameFromPersonID(SqlConnection connection, int personID)
		{
			// Convert.ToString gives an empty string for a null or DBNull result.
			return Convert.ToString(Data.Scalar(connection, "SELECT FullName FROM People WHERE ID = @ID", "@ID", personID));
		}

		public static bool GetListAsFullNameRoleMask(SqlConnection connection, int personID, ref string listAs, ref string fullName, ref PersonRoleEnum roleMask)
		{
			PersonSelect oPerson = SelectWork(connection, personID);
			// When no person is found, false is returned and the ref arguments keep their values.
			if (oPerson == null)
			{
				return false;
			}
			listAs = oPerson.ListAs;
			fullName = oPerson.FullName;
			roleMask = oPerson.RoleMask;
			return true;
		}

		public static bool DoesPersonExist(SqlConnection connection, int personID)
		{
			return Data.Scalar(connection, "SELECT ID FROM People WHERE ID = @ID", "@ID", personID) != null;
		}

		/// <summary>
		/// Deletes the person, the rows of the person's lists, and the links to the person from
		/// logins and managed employees (SQLite may give a later person the same ID).
		/// </summary>
		public static void Delete(SqlConnection connection, int personID)
		{
			// The connection must already be open; every statement below runs in this one
			// transaction.
			SqlTransaction oTransaction = connection.BeginTransaction();
			try
			{
				foreach (string tTable in s_rgPersonTables)
				{
					Data.Execute(oTransaction, "DELETE FROM " + tTable + " WHERE PersonID = @ID", "@ID", personID);
				}
				// Also removes the rows naming the person as someone's successor, not only those
				// keyed by their own PersonID.
				Data.Execute(oTransaction, "DELETE FROM EmployeeSuccessors WHERE SuccessorID = @ID", "@ID", personID);
				Data.Execute(oTransaction, "UPDATE Logins SET PersonID = NULL WHERE PersonID = @ID", "@ID", personID);
				Data.Execute(oTransaction, "UPDATE People SET ManagerID = NULL WHERE ManagerID = @ID", "@ID", personID);
				// The People row goes last, after every row that refers to it.
				Data.Execute(oTransaction, "DELETE FROM People WHERE ID = @ID", "@ID", personID);
				oTransaction.Commit();
			}
			catch
			{
				// Any failure undoes all the deletes and unlinks, then the exception goes on to
				// the caller.
				oTransaction.Rollback();
				throw;
			}
		}

		public static PersonSelect SelectWork(SqlConnection connection, int personID)
		{
			PersonSelect oPerson = new PersonSelect();
			// Null when PeopleFields.Read reports no person for the ID.
			return PeopleFields.Read(connection, personID, oPerson) ? oPerson : null;
		}

		public static PersonHome SelectHome(SqlConnection connection, int personID)
		{
			PersonHome oHome = new PersonHome();
			// Null when PeopleFields.Read reports no person for the ID.
			return PeopleFields.Read(connection, personID, oHome) ? oHome : null;
		}

		public static PersonFindItem[] Find(SqlConnection connection, string first, string last)
		{
			// An empty SSN prefix matches every row and dobIsNull true ignores the birth date, so
			// only the names filter.
			return Find(connection, first, last, "", true, DateTime.Today);
		}

		/// <summary>
		/// Up to 50 people, by list-as name, whose first and last names and SSN begin with the
		/// text given and, unless dobIsNull, who were born on dob.
		/// </summary>
		public static PersonFindItem[] Find(SqlConnection connection, string first, string last, string ssn, bool dobIsNull, DateTime dob)
		{
			ArrayList rgFound = new ArrayList();
			// Each text becomes a prefix pattern, so "Le" matches "Lee"; COALESCE lets null names
			// match an empty prefix; the date window [dob, dob + 1 day) matches any time on that
			// day.
			using (IDataReader oReader = Data.Reader(connection, "SELECT ID, ListAs, DOB, SSN, RoleMask FROM People WHERE COALESCE(FirstName, '') LIKE @First AND COALESCE(LastName, '') LIKE @Last AND COALESCE(SSN, '') LIKE @SSN AND (@AnyDOB = 1 OR (DOB >= @From AND DOB < @To)) ORDER BY ListAs",
				"@First", first.Trim() + "%", "@Last", last.Trim() + "%", "@SSN", ssn.Trim() + "%",
				"@AnyDOB", dobIsNull, "@From", dob.Date, "@To", dob.Date.AddDays(1)))
			{
				// The count is checked before Read, so reading stops at 50 rows however many
				// match.
				while (rgFound.Count < MaxFound && oReader.Read())
				{
					PersonFindItem oItem = new PersonFindItem();
					oItem.PersonID = Convert.ToInt32(oReader.GetValue(0));
					oItem.ListAs = Convert.ToString(oReader.GetValue(1));
					oItem.DOBIsNull = oReader.IsDBNull(2);
					if (!oItem.DOBIsNull)
					{
						oItem.DOB = Convert.ToDateTime(oReader.GetValue(2));
					}
					oItem.SSN = Convert.ToString(oReader.GetValue(3));
					// A null or zero RoleMask gives an empty Roles string; any other value is
					// shown by its PersonRoleEnum name.
					int iRoles = oReader.IsDBNull(4) ? 0 : Convert.ToInt32(oReader.GetValue(4));
					oItem.Roles = iRoles == 0 ? "" : ((PersonRoleEnum) iRoles).ToString();
					rgFound.Add(oItem);
				}
			}
			return (PersonFindItem[]) rgFound.ToArray(typeof(PersonFindItem));
		}

		public static PersonRow SelectAsRow(SqlConnection connection, int personID)
		{
			return PersonRows.List(connection, "SELECT * FROM People WHERE ID = @ID", "@ID", personID)[0];
		}

		public static PersonRow[] ListAsRows(SqlConnection connection, int batchID)
		{
			return PersonRows.List(connection, PersonRows.InBatch, "@BatchID", batchID);
		}

		/// <summary>
		/// The header of each people field, keyed by the boxed PeopleFieldEnum: its name in words
		/// ("DOB", "Renew I9 Status"), without an ending "ID".
		/// </summary>
		public static Hashtable GetMapsOfFieldIDsToLabels(SqlConnection connection)
		{
			Hashtable oLabels = new Hashtable();
			foreach (PeopleFieldEnum eField in Enum.GetValues(typeof(PeopleFieldEnum)))
			{
				// A trailing "ID" is dropped first, so "ManagerID" becomes "Manager".
				string tName = Regex.Replace(eField.ToString(), "ID$", "");
				// A space goes between a lowercase letter or digit and a capital, and before the
				// last capital of a run that starts a word: "RenewI9Status" gives "Renew I9
				// Status", "HRFolder" gives "HR Folder".
				oLabels[eField] = Regex.Replace(tName, "(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
			}
			return oLabels;
		}

		public static void PersonUpdateField(SqlTransaction transaction, int personID, PeopleFieldEnum field, object value)
		{
			// The manager's "<None>" item clears the manager.
			if (field == PeopleFieldEnum.ManagerID && !(value is int))
			{
				value = null;
			}
			// The column name comes from PersonRows.Column and only the value is passed as a
			// parameter.
			Data.Execute(transaction, "UPDATE People SET " + PersonRows.Column(field) + " = @Value WHERE ID = @ID", "@Value", value, "@ID", personID);
			// After a name part changes, all four parts are read back inside the same transaction,
			// so the rebuilt ListAs and FullName include the uncommitted new value.
			if (field == PeopleFieldEnum.FirstName || field == PeopleFieldEnum.MiddleName || field == PeopleFieldEnum.LastName || field == PeopleFieldEnum.Suffix)
			{
				string[] rgName = new string[4];
				using (IDataReader oReader = Data.Command(transaction.Connection, transaction, "SELECT FirstName, MiddleName, LastName, Suffix FROM People WHERE ID = @ID", new object[] { "@ID", personID }).ExecuteReader())
				{
					// The row is expected to exist, since its ID was just updated.
					oReader.Read();
					for (int i = 0; i < 4; i++)
					{
						rgName[i] = Convert.ToString(oReader.GetValue(i));
					}
				}
				Data.Execute(transaction, "UPDATE People SET ListAs = @ListAs, FullName = @FullName WHERE ID = @ID", "@ListAs", GetListAs(rgName[0], rgName[1], rgName[2], rgName[3]),
					"@FullName", GetFullName(rgName[0], rgName[1], rgName[2], rgName[3]), "@ID", personID);
			}
		}

		public static string[] ListTitles(SqlConnection connection)
		{
			// Each title once, empty ones left out, sorted.
			return Data.Strings(connection, "SELECT DISTINCT Title FROM People WHERE Title <> '' ORDER BY Title");
		}

		public static string[] ListSuffixes(SqlConnection connection)
		{
			return Data.Strings(connection, "SELECT DISTINCT Suffix FROM People WHERE Suffix <> '' ORDER BY Suffix");
		}

		public static string[] ListRegions(SqlConnection connection)
		{
			// UNION merges work and home states and drops duplicates; ORDER BY 1 sorts by the one
			// column.
			return Data.Strings(connection, "SELECT WorkState FROM People WHERE WorkState <> '' UNION SELECT HomeState FROM People WHERE HomeState <> '' ORDER BY 1");
		}

		public static string[] ListCountries(SqlConnection connection)
		{
			// Work, home and citizenship countries are merged without duplicates and sorted.
			return Data.Strings(connection, "SELECT WorkCountry FROM People WHERE WorkCountry <> '' UNION SELECT HomeCountry FROM People WHERE HomeCountry <> '' UNION SELECT CountryOfCitizenship FROM People WHERE CountryOfCitizenship <> '' ORDER BY 1");
		}
	}
}
