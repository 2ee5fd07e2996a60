/*
 * Report filter listing active employees whose next performance review falls in the chosen period,
 * with department and manager, ordered by review date and then by name.
 */
using ApexBOs;

namespace ApexReports
{
	/// <summary>
	/// Filter for the list of scheduled performance reviews in a period.
	/// </summary>
	public class frmFilterEmployeesPeriodReviews : frmReportFilter
	{
		public frmFilterEmployeesPeriodReviews() : base("Scheduled Performance Reviews", FilterFieldsEnum.Period | FilterFieldsEnum.Organization)
		{
		}

		protected override string Sql
		{
			get
			{
				// BETWEEN includes both ends of the period. A null review date never matches.
				return "SELECT p.NextPerformanceReview AS [Review Date], p.ListAs AS Employee, d.Name AS Department, m.ListAs AS Manager FROM People p LEFT JOIN Departments d ON d.ID = p.DepartmentID"
					+ " LEFT JOIN People m ON m.ID = p.ManagerID WHERE (p.RoleMask & 1) <> 0 AND p.ActiveEmployee = 1 AND p.NextPerformanceReview BETWEEN @From AND @To AND "
					+ EmployeeOrgFilter.Where + " ORDER BY p.NextPerformanceReview, p.ListAs";
			}
		}
	}
}
