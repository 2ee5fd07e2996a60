using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBOs;

namespace ApexReports
{
	/// <summary>
	/// A tabular report of the template's fields for the template's people: a row a person, a
	/// column a field, as the text the person window shows.
	/// </summary>
	public class CustomTabularReport : ReportBase
	{
		public CustomTabularReport()
		{
		}

		/// <summary>
		/// The header of each field a tabular report offers: the combined work phone stands for
		/// the work phone and its extension.
		/// </summary>
		public static Hashtable Labels(SqlConnection connection)
		{
			Hashtable oLabels = People.GetMapsOfFieldIDsToLabels(connection);
			oLabels.Remove(PeopleFieldEnum.WorkPhone);
			oLabels.Remove(PeopleFieldEnum.WorkXtn);
			oLabels[PeopleFieldEnum.CombinedPhonesWorkPhone] = "Work Phone";
			return oLabels;
		}

		/// <summary>
		/// Fills the report; the connection is given closed. Returns true when no employee matched,
		/// false when there is a report to show.
		/// </summary>
		public bool Run(SqlConnection connection, ReportTemplate template)
		{
			Hashtable oLabels;
			Hashtable oNames = new Hashtable();
			DataTable oPeople;
			connection.Open();
			try
			{
				oLabels = Labels(connection);
				oPeople = Data.Table(connection, PersonRows.InBatch, "@BatchID", template.Batch(connection));
				string[] rgTables = { "Races", "MaritalStatuses", "I9Statuses", "Shifts", "Divisions", "Locations", "Departments" };
				PeopleFieldEnum[] rgFields = { PeopleFieldEnum.RaceID, PeopleFieldEnum.MaritalStatus, PeopleFieldEnum.I9Status, PeopleFieldEnum.ShiftID, PeopleFieldEnum.DivisionID, PeopleFieldEnum.LocationID, PeopleFieldEnum.DepartmentID };
				for (int i = 0; i < rgTables.Length; i++)
				{
					oNames[rgFields[i]] = Names(Lookups.List(connection, rgTables[i]));
				}
				oNames[PeopleFieldEnum.ManagerID] = Names(Employees.List(connection, ListEmployeesEvenWhenInactiveEnum.EvenWhenInactive));
			}
			finally
			{
				connection.Close();
			}

			DataTable oTable = new DataTable(template.Template);
			oTable.Columns.Add("Person");
			foreach (PeopleFieldEnum eField in template.FieldIDs)
			{
				oTable.Columns.Add(Convert.ToString(oLabels[eField]));
			}
			foreach (DataRow oPerson in oPeople.Rows)
			{
				ArrayList rgValues = new ArrayList();
				rgValues.Add(oPerson["ListAs"]);
				foreach (PeopleFieldEnum eField in template.FieldIDs)
				{
					rgValues.Add(Text(oPerson, eField, oNames[eField] as Hashtable));
				}
				oTable.Rows.Add(rgValues.ToArray());
			}
			Title = template.Template;
			DataSource = oTable;
			return oTable.Rows.Count == 0;
		}

		/// <summary>
		/// The text of one field of a person; names stand for the IDs where given.
		/// </summary>
		private static string Text(DataRow person, PeopleFieldEnum field, Hashtable names)
		{
			switch (field)
			{
				case PeopleFieldEnum.CombinedPhonesWorkPhone:
					return ((PersonSelect) PeopleFields.Fill(new PersonSelect(), person)).FullWorkPhone;
				case PeopleFieldEnum.FullWorkAddress:
					return ((PersonSelect) PeopleFields.Fill(new PersonSelect(), person)).FullWorkAddress;
				case PeopleFieldEnum.FullHomeAddress:
					return ((PersonHome) PeopleFields.Fill(new PersonHome(), person)).FullHomeAddress;
				case PeopleFieldEnum.Male:
					return Convert.ToBoolean(person["Male"]) ? "Male" : "Female";
				case PeopleFieldEnum.MilitaryServiceMask:
					MilitaryServiceEnum eService = (MilitaryServiceEnum) Convert.ToInt32(person["MilitaryServiceMask"]);
					return eService == MilitaryServiceEnum.None ? "" : StringUtilities.FormatObjectName(eService.ToString()).Trim();
			}
			string tColumn = PersonRows.Column(field);
			if (!person.Table.Columns.Contains(tColumn) || person[tColumn] is DBNull)
			{
				return "";
			}
			object oValue = person[tColumn];
			if (names != null)
			{
				return Convert.ToString(names[Convert.ToInt32(oValue)]);
			}
			if (oValue is DateTime)
			{
				return ((DateTime) oValue).ToShortDateString();
			}
			if (oValue is bool)
			{
				return (bool) oValue ? "Yes" : "No";
			}
			return oValue.ToString();
		}

		private static Hashtable Names(ListItem[] items)
		{
			Hashtable oNames = new Hashtable();
			foreach (ListItem oItem in items)
			{
				oNames[oItem.Key] = oItem.Text;
			}
			return oNames;
		}
	}
}
