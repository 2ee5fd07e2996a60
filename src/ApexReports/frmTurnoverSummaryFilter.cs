using System;
using System.Data;

namespace ApexReports
{
	/// <summary>
	/// Filter for the turnover summary report: the employees at the start and end of the period,
	/// the hires and terminations in it, and the turnover rate (terminations over the average of
	/// the two head counts).
	/// </summary>
	public class frmTurnoverSummaryFilter : frmReportFilter
	{
		/// <summary>
		/// The employees hired before @At and not terminated since their hire.
		/// </summary>
		private const string Employed = "SELECT COUNT(*) FROM People p WHERE (p.RoleMask & 1) <> 0 AND p.SeniorityBegins < @At AND NOT EXISTS (SELECT 1 FROM EmployeeStatusHistory h"
			+ " INNER JOIN EmploymentStatuses s ON s.ID = h.StatusID WHERE h.PersonID = p.ID AND s.Active = 0 AND h.Date >= p.SeniorityBegins AND h.Date < @At)";

		public frmTurnoverSummaryFilter() : base("Turnover Summary", FilterFieldsEnum.Period)
		{
		}

		protected override ReportBase Run()
		{
			int nStart = Count(Employed, "@At", dtpFrom.Value.Date);
			int nHires = Count("SELECT COUNT(*) FROM People p WHERE (p.RoleMask & 1) <> 0 AND p.SeniorityBegins BETWEEN @From AND @To");
			int nTerminations = Count("SELECT COUNT(*) FROM EmployeeStatusHistory h INNER JOIN EmploymentStatuses s ON s.ID = h.StatusID WHERE s.Active = 0 AND h.Date BETWEEN @From AND @To");
			int nEnd = Count(Employed, "@At", dtpTo.Value.Date.AddDays(1));
			DataTable oTable = new DataTable();
			oTable.Columns.Add("Measure");
			oTable.Columns.Add("Value");
			if (nStart + nHires + nTerminations + nEnd > 0)
			{
				oTable.Rows.Add("Employees at the start", nStart);
				oTable.Rows.Add("Hired", nHires);
				oTable.Rows.Add("Terminated", nTerminations);
				oTable.Rows.Add("Employees at the end", nEnd);
				oTable.Rows.Add("Turnover rate", (nStart + nEnd == 0 ? 0 : 200.0 * nTerminations / (nStart + nEnd)).ToString("0.0") + "%");
			}
			ReportBase oReport = new ReportBase(ReportTitle);
			oReport.Run(oTable);
			return oReport;
		}

		private int Count(string sql, params object[] extra)
		{
			return Convert.ToInt32(Table(sql, extra).Rows[0][0]);
		}
	}
}
