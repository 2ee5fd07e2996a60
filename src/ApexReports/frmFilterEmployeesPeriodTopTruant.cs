using ApexBOs;

namespace ApexReports
{
	/// <summary>
	/// Filter for the most truant employees: the organization's employees by their tardies in
	/// the period, the most first.
	/// </summary>
	public class frmFilterEmployeesPeriodTopTruant : frmReportFilter
	{
		public frmFilterEmployeesPeriodTopTruant() : base("Most Truant Employees", FilterFieldsEnum.Period | FilterFieldsEnum.Organization)
		{
		}

		protected override string Sql
		{
			get { return "SELECT p.ListAs AS Employee, COUNT(*) AS Tardies, SUM(x.Minutes) AS [Minutes Late] FROM People p INNER JOIN EmployeeTardies x ON x.PersonID = p.ID"
				+ " WHERE x.Date BETWEEN @From AND @To AND " + EmployeeOrgFilter.Where + " GROUP BY p.ID, p.ListAs ORDER BY 2 DESC, 3 DESC, 1"; }
		}
	}
}
