using System;
using System.Data;

namespace ApexReports
{
	/// <summary>
	/// The succession summary, or the succession itemization, from rows already read.
	/// </summary>
	public class SuccessionSummaryReport : ReportBase
	{
		public SuccessionSummaryReport()
		{
		}

		/// <summary>
		/// A row an employee: the number of successors and their names, or their initials.
		/// </summary>
		public void RunSummary(DataTable summary, bool showInitials)
		{
			DataTable oTable = new DataTable();
			oTable.Columns.Add("Employee");
			oTable.Columns.Add("Successors", typeof(int));
			oTable.Columns.Add(showInitials ? "Initials" : "Names");
			DataRow oLast = null;
			foreach (DataRow oRow in summary.Rows)
			{
				if (oLast == null || !oLast[0].Equals(oRow["Employee"]))
				{
					oLast = oTable.Rows.Add(oRow["Employee"], 0, "");
				}
				string tName = showInitials ? Initial(oRow["FirstName"]) + Initial(oRow["LastName"]) : Convert.ToString(oRow["Successor"]);
				oLast[1] = (int) oLast[1] + 1;
				oLast[2] = ((string) oLast[2]).Length == 0 ? tName : oLast[2] + ", " + tName;
			}
			Title = "Succession Summary";
			Run(oTable);
		}

		/// <summary>
		/// A row a succession, as read.
		/// </summary>
		public void RunItemization(DataTable successors)
		{
			Title = "Succession Itemization";
			Run(successors);
		}

		private static string Initial(object name)
		{
			string tName = Convert.ToString(name).Trim();
			return tName.Length == 0 ? "" : tName.Substring(0, 1).ToUpper();
		}
	}
}
