using System;
using System.Data;
using ApexBOs;

namespace ApexReports
{
	/// <summary>
	/// The filter of the one-month reports on a date of the active employees (birthday, seniority,
	/// next review): a month of a year, shown as a calendar or as a list (see CalendarReport).
	/// </summary>
	public class frmFilterCalendar : frmReportFilter
	{
		private string m_tColumn;
		private bool m_fEveryYear;
		private string m_tYearsHeading;

		/// <summary>
		/// column: the People column of the date. yearsHeading: null for a calendar, else the
		/// heading of the years column of the list.
		/// </summary>
		protected frmFilterCalendar(string title, string column, bool everyYear, string yearsHeading)
			: base(title, FilterFieldsEnum.Month | FilterFieldsEnum.Year | FilterFieldsEnum.Organization)
		{
			m_tColumn = column;
			m_fEveryYear = everyYear;
			m_tYearsHeading = yearsHeading;
		}

		protected override ReportBase Run()
		{
			DataTable oDates = Table("SELECT p.ListAs AS Employee, p." + m_tColumn + " AS Date FROM People p WHERE (p.RoleMask & 1) <> 0 AND p.ActiveEmployee = 1 AND p."
				+ m_tColumn + " IS NOT NULL AND " + EmployeeOrgFilter.Where + " ORDER BY p.ListAs");
			CalendarReport oReport = new CalendarReport(ReportTitle);
			DateTime dtMonth = new DateTime((int) nudYear.Value, cboMonth.SelectedInt, 1);
			if (m_tYearsHeading == null)
			{
				oReport.RunCalendar(oDates, dtMonth, m_fEveryYear);
			}
			else
			{
				oReport.RunList(oDates, dtMonth, m_tYearsHeading);
			}
			return oReport;
		}
	}
}
