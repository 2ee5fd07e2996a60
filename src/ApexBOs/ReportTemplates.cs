/*
 * Reads, saves and deletes report templates. A template is a header row in ReportTemplates holding
 * optional filter IDs, plus its chosen people fields as rows in ReportTemplateFields. Select
 * rebuilds a ReportTemplate from both tables, Save writes both in one transaction, and Delete
 * removes the field rows before the header.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ApexBaseClasses;

namespace ApexBOs
{
	public class ReportTemplates
	{
		/// <summary>
		/// The saved tabular reports, but the roster (template 1), by name.
		/// </summary>
		public static ListItem[] ListAsItems(SqlConnection connection)
		{
			return Data.ListItems(connection, "SELECT ID, Template FROM ReportTemplates WHERE ID <> 1 ORDER BY Template");
		}

		public static ReportTemplate Select(SqlConnection connection, int templateID)
		{
			DataTable oTable = Data.Table(connection, "SELECT * FROM ReportTemplates WHERE ID = @ID", "@ID", templateID);
			// The template must exist: with no matching row, Rows[0] throws.
			DataRow oRow = oTable.Rows[0];
			ReportTemplate oTemplate = new ReportTemplate();
			oTemplate.ID = templateID;
			oTemplate.Template = Convert.ToString(oRow["Template"]);
			oTemplate.ManagerID = ID(oRow["ManagerID"]);
			// A NULL NoManager reads as false.
			oTemplate.NoManager = !(oRow["NoManager"] is DBNull) && Convert.ToBoolean(oRow["NoManager"]);
			oTemplate.DepartmentID = ID(oRow["DepartmentID"]);
			oTemplate.DivisionID = ID(oRow["DivisionID"]);
			oTemplate.ShiftID = ID(oRow["ShiftID"]);
			oTemplate.LocationID = ID(oRow["LocationID"]);
			// Each FieldID comes back as a string and is parsed to the int value of its
			// PeopleFieldEnum.
			foreach (string tField in Data.Strings(connection, "SELECT FieldID FROM ReportTemplateFields WHERE TemplateID = @ID", "@ID", templateID))
			{
				oTemplate.FieldIDs.Add((PeopleFieldEnum) int.Parse(tField));
			}
			return oTemplate;
		}

		/// <summary>
		/// Writes the template under its name, as a new one when its ID is 0, and returns its ID.
		/// </summary>
		public static int Save(SqlConnection connection, ReportTemplate template)
		{
			SqlTransaction oTransaction = connection.BeginTransaction();
			try
			{
				// One parameter list serves both statements; the INSERT simply leaves @ID unused.
				object[] rgValues = new object[] { "@ID", template.ID, "@Template", template.Template, "@ManagerID", template.ManagerID,
					"@NoManager", template.NoManager, "@DepartmentID", template.DepartmentID, "@DivisionID", template.DivisionID,
					"@ShiftID", template.ShiftID, "@LocationID", template.LocationID };
				if (template.ID == 0)
				{
					// The returned ID is written into the template, so the field rows below and
					// the return value use the new ID.
					template.ID = Data.Insert(oTransaction, "INSERT INTO ReportTemplates (Template, ManagerID, NoManager, DepartmentID, DivisionID, ShiftID, LocationID) VALUES (@Template, @ManagerID, @NoManager, @DepartmentID, @DivisionID, @ShiftID, @LocationID)", rgValues);
				}
				else
				{
					Data.Execute(oTransaction, "UPDATE ReportTemplates SET Template = @Template, ManagerID = @ManagerID, NoManager = @NoManager, DepartmentID = @DepartmentID, DivisionID = @DivisionID, ShiftID = @ShiftID, LocationID = @LocationID WHERE ID = @ID", rgValues);
				}
				// The field rows are replaced as a whole: all old rows are deleted, then one row
				// is added per FieldIDs entry. A removed field therefore disappears, and a
				// duplicate entry gives a duplicate row.
				Data.Execute(oTransaction, "DELETE FROM ReportTemplateFields WHERE TemplateID = @ID", "@ID", template.ID);
				foreach (PeopleFieldEnum eField in template.FieldIDs)
				{
					Data.Execute(oTransaction, "INSERT INTO ReportTemplateFields (TemplateID, FieldID) VALUES (@ID, @FieldID)", "@ID", template.ID, "@FieldID", (int) eField);
				}
				oTransaction.Commit();
			}
			catch
			{
				// Any failure undoes the header and field changes together, then rethrows.
				oTransaction.Rollback();
				throw;
			}
			return template.ID;
		}

		public static void Delete(SqlConnection connection, int templateID)
		{
			// The field rows go before the header they belong to. These two deletes run without a
			// transaction.
			Data.Execute(connection, "DELETE FROM ReportTemplateFields WHERE TemplateID = @ID", "@ID", templateID);
			Data.Execute(connection, "DELETE FROM ReportTemplates WHERE ID = @ID", "@ID", templateID);
		}

		/// <summary>
		/// Maps a database NULL to an empty NullableID, and any other value to its Int32.
		/// </summary>
		private static NullableID ID(object value)
		{
			return value is DBNull ? new NullableID() : new NullableID(Convert.ToInt32(value));
		}
	}
}
