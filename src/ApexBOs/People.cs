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
			throw new NotImplementedException();
		}

		public static bool DoesPersonExist(SqlConnection connection, int personID)
		{
			return Data.Scalar(connection, "SELECT ID FROM People WHERE ID = @ID", "@ID", personID) != null;
		}

		public static void Delete(SqlConnection connection, int personID)
		{
			throw new NotImplementedException();
		}

		public static PersonSelect SelectWork(SqlConnection connection, int personID)
		{
			throw new NotImplementedException();
		}

		public static PersonHome SelectHome(SqlConnection connection, int personID)
		{
			throw new NotImplementedException();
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
				string tName = Regex.Replace(eField.ToString(), "ID$", "");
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
			Data.Execute(transaction, "UPDATE People SET " + PersonRows.Column(field) + " = @Value WHERE ID = @ID", "@Value", value, "@ID", personID);
			if (field == PeopleFieldEnum.FirstName || field == PeopleFieldEnum.MiddleName || field == PeopleFieldEnum.LastName || field == PeopleFieldEnum.Suffix)
			{
				string[] rgName = new string[4];
				using (IDataReader oReader = Data.Command(transaction.Connection, transaction, "SELECT FirstName, MiddleName, LastName, Suffix FROM People WHERE ID = @ID", new object[] { "@ID", personID }).ExecuteReader())
				{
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
			return Data.Strings(connection, "SELECT DISTINCT Title FROM People WHERE Title <> '' ORDER BY Title");
		}

		public static string[] ListSuffixes(SqlConnection connection)
		{
			return Data.Strings(connection, "SELECT DISTINCT Suffix FROM People WHERE Suffix <> '' ORDER BY Suffix");
		}

		public static string[] ListRegions(SqlConnection connection)
		{
			return Data.Strings(connection, "SELECT WorkState FROM People WHERE WorkState <> '' UNION SELECT HomeState FROM People WHERE HomeState <> '' ORDER BY 1");
		}

		public static string[] ListCountries(SqlConnection connection)
		{
			return Data.Strings(connection, "SELECT WorkCountry FROM People WHERE WorkCountry <> '' UNION SELECT HomeCountry FROM People WHERE HomeCountry <> '' UNION SELECT CountryOfCitizenship FROM People WHERE CountryOfCitizenship <> '' ORDER BY 1");
		}
	}
}
