/*
 * Report filter that counts active employees grouped by manager, department, division or location.
 * The first true flag passed to ShowDialog picks the grouping. The choice is stored as an index
 * that selects both the last word of the title and the join. Sql then reads the column header back
 * from that last word.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBOs;

namespace ApexReports
{
	/// <summary>
	/// Filter for the count of active employees, grouped by the one flag that is true.
	/// </summary>
	public class frmCountOfEmployeesFilter : frmReportFilter
	{
		private int m_iGroup;

		public frmCountOfEmployeesFilter() : base("", FilterFieldsEnum.Organization)
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, bool byManager, bool byDepartment, bool byDivision, bool byLocation)
		{
			// Manager wins over the other flags. When every flag is false, the grouping falls to
			// location (3).
			m_iGroup = byManager ? 0 : byDepartment ? 1 : byDivision ? 2 : 3;
			Text = "Count of Active Employees by " + new string[] { "Manager", "Department", "Division", "Location" }[m_iGroup];
			// Text must be set before the base dialog runs, since Sql reads it.
			return ShowDialog(owner, connection);
		}

		protected override string Sql
		{
			get
			{
				string tJoin = new string[] { "People g ON g.ID = p.ManagerID", "Departments g ON g.ID = p.DepartmentID", "Divisions g ON g.ID = p.DivisionID", "Locations g ON g.ID = p.LocationID" }[m_iGroup];
				string tName = m_iGroup == 0 ? "g.ListAs" : "g.Name";
				// For "…by Department" the first column is [Department]. The LEFT JOIN with
				// COALESCE counts employees with no group under "(none)".
				return "SELECT COALESCE(" + tName + ", '(none)') AS [" + Text.Substring(Text.LastIndexOf(' ') + 1) + "], COUNT(*) AS Employees FROM People p LEFT JOIN " + tJoin
					+ " WHERE (p.RoleMask & 1) <> 0 AND p.ActiveEmployee = 1 AND " + EmployeeOrgFilter.Where + " GROUP BY " + tName + " ORDER BY 1";
			}
		}
	}
}
