using System;
using System.Data.SqlClient;
using ApexBOs;

namespace ApexReports
{
	/// <summary>
	/// A tabular report of the template's fields for the template's people.
	/// </summary>
	public class CustomTabularReport : ReportBase
	{
		public CustomTabularReport()
		{
		}

		/// <summary>
		/// Fills the report. Returns true when no employee matched, false when there is a report to show.
		/// </summary>
		public bool Run(SqlConnection connection, ReportTemplate template)
		{
			throw new NotImplementedException();
		}
	}
}
