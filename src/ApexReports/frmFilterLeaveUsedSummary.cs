using System;
using System.Data;
using ApexBOs;

namespace ApexReports
{
	/// <summary>
	/// Filter for the used leave summary, employee against day, week, payroll (two weeks from the
	/// period's first day) or month: the hours of leave each employee took in each.
	/// </summary>
	public class frmFilterLeaveUsedSummary : frmLeaveFilter
	{
		private ApexBaseCtls.ctlAxCombo cboPer;

		public frmFilterLeaveUsedSummary() : base("Used Leave Summary", FilterFieldsEnum.Period | FilterFieldsEnum.Organization, "Employee")
		{
			cboPer = new ApexBaseCtls.ctlAxCombo();
			cboPer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cboPer.Name = "cboPer";
			cboPer.AddItem("Day", 1);
			cboPer.AddItem("Week", 7);
			cboPer.AddItem("Payroll (two weeks)", 14);
			cboPer.AddItem("Month", 0);
			cboPer.SelectedInt = 0;
			AddField("&Per:", cboPer);
		}

		protected override string ReportTitle
		{
			get { return base.ReportTitle + ", per " + cboPer.Text; }
		}

		protected override string Sql
		{
			get { return "SELECT p.ListAs AS Name, x.Start, x.Stop, x.Hours FROM People p INNER JOIN " + Leave + " ON x.PersonID = p.ID WHERE x.Start <= @To AND x.Stop >= @From AND "
				+ EmployeeOrgFilter.Where; }
		}

		/// <summary>
		/// The first day of the day's day, week (from Sunday), payroll or month.
		/// </summary>
		protected override string Column(DataRow leave, DateTime day)
		{
			DateTime dtFirst = day.AddDays(1 - day.Day);
			if (cboPer.SelectedInt == 7)
			{
				dtFirst = day.AddDays(-(int) day.DayOfWeek);
			}
			else if (cboPer.SelectedInt > 0)
			{
				dtFirst = day.AddDays(-((day - dtpFrom.Value.Date).Days % cboPer.SelectedInt));
			}
			return dtFirst.ToString("yyyy-MM-dd");
		}
	}
}
