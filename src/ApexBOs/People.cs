using System;
using System.Collections;
using System.Data.SqlClient;

namespace ApexBOs
{
	/// <summary>
	/// People: names, contacts, searches and the people-grid rows.
	/// </summary>
	public class People
	{
		public static string GetFullName(string first, string middle, string last, string suffix)
		{
			return Join(" ", first, middle, last, suffix);
		}

		public static string GetListAs(string first, string middle, string last, string suffix)
		{
			return Join(", ", last, Join(" ", first, middle, suffix));
		}

		public static string FormatAddress(string address, string address2, string city, string state, string zip, string country)
		{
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
				if (tPart != null && tPart.Trim().Length > 0)
				{
					rgParts.Add(tPart.Trim());
				}
			}
			return string.Join(separator, (string[]) rgParts.ToArray(typeof(string)));
		}

		public static string GetFullNameFromPersonID(SqlConnection connection, int personID)
		{
			return Convert.ToString(Data.Scalar(connection, "SELECT FullName FROM People WHERE ID = @ID", "@ID", personID));
		}

		public static bool GetListAsFullNameRoleMask(SqlConnection connection, int personID, ref string listAs, ref string fullName, ref PersonRoleEnum roleMask)
		{
			PersonSelect oPerson = SelectWork(connection, personID);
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

		public static void Delete(SqlConnection connection, int personID)
		{
			Data.Execute(connection, "DELETE FROM EmployeeStatusHistory WHERE PersonID = @ID", "@ID", personID);
			Data.Execute(connection, "DELETE FROM EmployeePositions WHERE PersonID = @ID", "@ID", personID);
			foreach (string tTable in new string[] {"EmergencyContacts", "EmployeeCommunications", "PersonCustomFieldValues", "PersonEmployers", "PersonSkills", "PersonUnions",
				"EmployeeSuccessors", "EmployeeReviews", "PersonTests", "PersonTrainings", "PersonEducation", "PersonCertifications", "PersonContinuingEducation", "EmployeeChecklistExit", "Logins"})
			{
				Data.Execute(connection, "DELETE FROM " + tTable + " WHERE PersonID = @ID", "@ID", personID);
			}
			Data.Execute(connection, "DELETE FROM EmployeeSuccessors WHERE SuccessorID = @ID", "@ID", personID);
			Data.Execute(connection, "DELETE FROM People WHERE ID = @ID", "@ID", personID);
		}

		public static PersonSelect SelectWork(SqlConnection connection, int personID)
		{
			PersonSelect oPerson = new PersonSelect();
			return PeopleFields.Read(connection, personID, oPerson) ? oPerson : null;
		}

		public static PersonHome SelectHome(SqlConnection connection, int personID)
		{
			PersonHome oHome = new PersonHome();
			return PeopleFields.Read(connection, personID, oHome) ? oHome : null;
		}

		public static PersonFindItem[] Find(SqlConnection connection, string first, string last)
		{
			throw new NotImplementedException();
		}

		public static PersonFindItem[] Find(SqlConnection connection, string first, string last, string ssn, bool dobIsNull, DateTime dob)
		{
			throw new NotImplementedException();
		}

		public static PersonRow SelectAsRow(SqlConnection connection, int personID)
		{
			throw new NotImplementedException();
		}

		public static PersonRow[] ListAsRows(SqlConnection connection, int batchID)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// The header of each people field, keyed by the boxed PeopleFieldEnum.
		/// </summary>
		public static Hashtable GetMapsOfFieldIDsToLabels(SqlConnection connection)
		{
			Hashtable oLabels = new Hashtable();
			foreach (PeopleFieldEnum eField in Enum.GetValues(typeof(PeopleFieldEnum)))
			{
				oLabels[eField] = ApexBaseClasses.StringUtilities.FormatObjectName(eField.ToString()).Trim();
			}
			return oLabels;
		}

		public static void PersonUpdateField(SqlTransaction transaction, int personID, PeopleFieldEnum field, object value)
		{
			throw new NotImplementedException();
		}

		public static string[] ListTitles(SqlConnection connection)
		{
			throw new NotImplementedException();
		}

		public static string[] ListSuffixes(SqlConnection connection)
		{
			throw new NotImplementedException();
		}

		public static string[] ListRegions(SqlConnection connection)
		{
			throw new NotImplementedException();
		}

		public static string[] ListCountries(SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
