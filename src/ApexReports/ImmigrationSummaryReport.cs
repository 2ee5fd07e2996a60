using System;
using System.Data;

namespace ApexReports
{
	/// <summary>
	/// The immigration summary: counts by I-9 status, then the visas, passports and work
	/// authorizations. IsEmptyReport is decided by Run.
	/// </summary>
	public class ImmigrationSummaryReport : ReportBase
	{
		private bool m_fIsEmptyReport = true;

		public ImmigrationSummaryReport() : base("Immigration")
		{
		}

		public bool IsEmptyReport
		{
			get { return m_fIsEmptyReport; }
		}

		/// <summary>
		/// A row a status (its count) and a row each document (its employee and expiry date).
		/// </summary>
		public void Run(DataTable stats, DataTable visas, DataTable passports, DataTable works)
		{
			DataTable oTable = new DataTable();
			foreach (string tColumn in new string[] { "Section", "Name", "Detail", "Expires" })
			{
				oTable.Columns.Add(tColumn, tColumn == "Expires" ? typeof(object) : typeof(string));
			}
			foreach (DataRow oRow in stats.Rows)
			{
				oTable.Rows.Add("I-9 status", oRow["Status"], oRow["Employees"], DBNull.Value);
			}
			string[] rgSections = { "Visa", "Passport", "Work authorization" };
			DataTable[] rgLists = { visas, passports, works };
			for (int i = 0; i < rgLists.Length; i++)
			{
				foreach (DataRow oRow in rgLists[i].Rows)
				{
					oTable.Rows.Add(rgSections[i], oRow["Employee"], oRow["Document"], oRow["Expires"]);
				}
			}
			m_fIsEmptyReport = oTable.Rows.Count == 0;
			Run(oTable);
		}
	}
}
