namespace ApexReports
{
	/// <summary>
	/// Filter for the timecard summary: the days and hours each employee worked in the period.
	/// </summary>
	public class frmFilterTimeSummary : frmReportFilter
	{
		public frmFilterTimeSummary() : base("Timecard Summary", FilterFieldsEnum.Period | FilterFieldsEnum.Organization)
		{
		}

		protected override string Sql
		{
			get { return "SELECT p.ListAs AS Employee, COUNT(DISTINCT t.Date) AS Days, SUM(t.Hours) AS Hours FROM Timecards t JOIN People p ON p.ID = t.PersonID"
				+ " WHERE t.Date BETWEEN @From AND @To AND " + ApexBOs.EmployeeOrgFilter.Where + " GROUP BY p.ID, p.ListAs ORDER BY p.ListAs"; }
		}
	}
}
