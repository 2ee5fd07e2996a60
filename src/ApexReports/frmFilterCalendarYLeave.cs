using System;
using System.Data;
using ApexBOs;

namespace ApexReports
{
	/// <summary>
	/// Filter for the leave calendar: a month's days with the organization's employees on leave
	/// (FMLA included) each work day, their type of leave beside them.
	/// </summary>
	public class frmFilterCalendarYLeave : frmLeaveFilter
	{
		public frmFilterCalendarYLeave() : base("Leave Calendar", FilterFieldsEnum.Month | FilterFieldsEnum.Year | FilterFieldsEnum.Organization, "")
		{
		}

		protected override ReportBase Run()
		{
			DataTable oDates = new DataTable();
			oDates.Columns.Add("Employee");
			oDates.Columns.Add("Date", typeof(DateTime));
			foreach (DataRow oLeave in Table("SELECT p.ListAs, x.Type, x.Start, x.Stop FROM People p INNER JOIN " + Leave + " ON x.PersonID = p.ID WHERE x.Start < @MonthEnd AND x.Stop >= @MonthStart AND "
				+ EmployeeOrgFilter.Where + " ORDER BY p.ListAs").Rows)
			{
				foreach (DateTime dtDay in WorkDays(oLeave))
				{
					oDates.Rows.Add(oLeave["ListAs"] + " (" + oLeave["Type"] + ")", dtDay);
				}
			}
			CalendarReport oReport = new CalendarReport(ReportTitle);
			oReport.RunCalendar(oDates, new DateTime((int) nudYear.Value, cboMonth.SelectedInt, 1), false);
			return oReport;
		}
	}
}
