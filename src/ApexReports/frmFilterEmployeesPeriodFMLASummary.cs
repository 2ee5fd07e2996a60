using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBOs;

namespace ApexReports
{
	/// <summary>
	/// Filter for the summary of FMLA, grouped one way: the employees, leaves and hours of the FMLA
	/// leave of the organization's employees that starts in the period, a row a group.
	/// </summary>
	public class frmFilterEmployeesPeriodFMLASummary : frmReportFilter
	{
		private static readonly string[] s_rgHeadings = { "Employee", "Qualifying Event", "Manager", "Position", "Department", "Shift", "Location", "Division" };
		private static readonly string[] s_rgColumns = { "p.ListAs", "q.Name", "m.ListAs", "o.Name", "d.Name", "s.Name", "c.Name", "v.Name" };
		private FMLASummaryGroupByEnum m_eGroupBy;
		private string m_tOrder = "1";

		public frmFilterEmployeesPeriodFMLASummary() : base("Summary of FMLA", FilterFieldsEnum.Period | FilterFieldsEnum.Organization)
		{
		}

		/// <summary>
		/// The top users of FMLA: by employee, the most hours first.
		/// </summary>
		protected frmFilterEmployeesPeriodFMLASummary(string title) : base(title, FilterFieldsEnum.Period | FilterFieldsEnum.Organization)
		{
			m_tOrder = "4 DESC, 1";
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, FMLASummaryGroupByEnum groupBy)
		{
			m_eGroupBy = groupBy;
			Text = "Summary of FMLA by " + s_rgHeadings[(int) groupBy];
			return ShowDialog(owner, connection);
		}

		protected override string Sql
		{
			get
			{
				string tColumn = s_rgColumns[(int) m_eGroupBy];
				return "SELECT COALESCE(" + tColumn + ", '(none)') AS [" + s_rgHeadings[(int) m_eGroupBy] + "], COUNT(DISTINCT p.ID) AS Employees, COUNT(*) AS [FMLA Leaves], SUM(f.Hours) AS Hours"
					+ " FROM People p INNER JOIN EmployeeFMLA f ON f.PersonID = p.ID LEFT JOIN QualifyingEvents q ON q.ID = f.EventID" + frmLeaveFilter.OrgJoins
					+ " LEFT JOIN EmployeePositions e ON e.PersonID = p.ID AND " + ReportBase.LatestPosition + " LEFT JOIN Positions o ON o.ID = e.PositionID"
					+ " WHERE f.Start BETWEEN @From AND @To AND " + EmployeeOrgFilter.Where + " GROUP BY " + tColumn + " ORDER BY " + m_tOrder;
			}
		}
	}
}
