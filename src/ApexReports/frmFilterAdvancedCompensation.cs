/*
 * Report filter listing active employees with their department, position, pay, pay period and
 * position date. It keeps only the EmployeePositions row that ReportBase.LatestPosition selects.
 * ShowDialog puts the company name in front of the title before showing.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBOs;

namespace ApexReports
{
	/// <summary>
	/// Filter for the compensation of employees: each active employee's latest position and pay.
	/// </summary>
	public class frmFilterAdvancedCompensation : frmReportFilter
	{
		public frmFilterAdvancedCompensation() : base("Compensation for Employees", FilterFieldsEnum.Organization)
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, string company)
		{
			Text = company + ": " + Text;
			return ShowDialog(owner, connection);
		}

		protected override string Sql
		{
			get
			{
				// The INNER JOIN drops employees who have no position rows, while the LEFT JOINs
				// keep rows whose position, period or department is missing.
				return "SELECT p.ListAs AS Employee, d.Name AS Department, o.Name AS Position, e.Pay, r.Name AS Per, e.Date AS Since FROM People p INNER JOIN EmployeePositions e ON e.PersonID = p.ID"
					+ " LEFT JOIN Positions o ON o.ID = e.PositionID LEFT JOIN Periods r ON r.ID = e.PeriodID LEFT JOIN Departments d ON d.ID = p.DepartmentID"
					+ " WHERE (p.RoleMask & 1) <> 0 AND p.ActiveEmployee = 1 AND " + ReportBase.LatestPosition + " AND " + EmployeeOrgFilter.Where + " ORDER BY p.ListAs";
			}
		}
	}
}
