using System;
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
			throw new NotImplementedException();
		}
	}
}
