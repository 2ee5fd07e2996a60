using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBOs;

namespace ApexReports
{
	/// <summary>
	/// Filter for the used leave summary: the hours of each type of leave taken in the period, a
	/// row an employee, reason (the leave's note), manager, department, shift, location, weekday
	/// or division.
	/// </summary>
	public class frmFilterEmployeesPeriodLeaveSummary : frmLeaveFilter
	{
		private static readonly string[] s_rgColumns = { "p.ListAs", "x.Note", "m.ListAs", "d.Name", "s.Name", "c.Name", "''", "v.Name" };
		private LeaveSummaryReportEnum m_eGroupBy;

		public frmFilterEmployeesPeriodLeaveSummary() : base("Used Leave Summary", FilterFieldsEnum.Period | FilterFieldsEnum.Organization, "")
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, LeaveSummaryReportEnum groupBy)
		{
			m_eGroupBy = groupBy;
			m_tRowHeading = groupBy.ToString();
			Text = "Used Leave Summary, " + m_tRowHeading + " Vs Type of Leave";
			return ShowDialog(owner, connection);
		}

		protected override string Sql
		{
			get { return "SELECT " + s_rgColumns[(int) m_eGroupBy] + " AS Name, x.Type, x.Start, x.Stop, x.Hours FROM People p INNER JOIN " + Leave + " ON x.PersonID = p.ID" + OrgJoins
				+ " WHERE x.Start <= @To AND x.Stop >= @From AND " + EmployeeOrgFilter.Where; }
		}

		protected override string Row(DataRow leave, DateTime day)
		{
			return m_eGroupBy == LeaveSummaryReportEnum.Weekday ? day.DayOfWeek.ToString() : base.Row(leave, day);
		}

		protected override string RowSort(DataRow leave, DateTime day)
		{
			return m_eGroupBy == LeaveSummaryReportEnum.Weekday ? ((int) day.DayOfWeek).ToString() : base.RowSort(leave, day);
		}
	}
}
