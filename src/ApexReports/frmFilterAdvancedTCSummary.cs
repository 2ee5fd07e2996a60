using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the timecard summary for payroll: each employee's hours in the period, the pay
	/// rate of the latest compensation row and the pay for those hours (a rate per day, week,
	/// month or year is taken over 8, 40, 2080/12 or 2080 hours), in the company's currency.
	/// </summary>
	public class frmFilterAdvancedTCSummary : frmReportFilter
	{
		private string m_tCurrency = "";

		public frmFilterAdvancedTCSummary() : base("Timecard Summary for Payroll", FilterFieldsEnum.Period | FilterFieldsEnum.Organization)
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, string currency)
		{
			m_tCurrency = currency;
			return ShowDialog(owner, connection);
		}

		protected override string Sql
		{
			get { return "SELECT p.ListAs AS Employee, SUM(t.Hours) AS Hours, e.Pay AS Rate, pr.Name AS Per, ROUND(SUM(t.Hours) * e.Pay / CASE pr.Name WHEN 'Hour' THEN 1"
				+ " WHEN 'Day' THEN 8 WHEN 'Week' THEN 40 WHEN 'Two Weeks' THEN 80 WHEN 'Half Month' THEN 2080.0 / 24 WHEN 'Month' THEN 2080.0 / 12 WHEN 'Year' THEN 2080 END, 2) AS Pay"
				+ " FROM Timecards t JOIN People p ON p.ID = t.PersonID LEFT JOIN EmployeePositions e ON e.PersonID = p.ID AND " + ReportBase.LatestPosition
				+ " LEFT JOIN Periods pr ON pr.ID = e.PeriodID WHERE t.Date BETWEEN @From AND @To AND " + ApexBOs.EmployeeOrgFilter.Where
				+ " GROUP BY p.ID, p.ListAs, e.Pay, pr.Name ORDER BY p.ListAs"; }
		}

		protected override ReportBase Run()
		{
			ReportBase oReport = Query(Sql);
			oReport.Run(ReportText.Money(oReport.Rows, m_tCurrency, "Rate", "Pay"));
			return oReport;
		}
	}
}
