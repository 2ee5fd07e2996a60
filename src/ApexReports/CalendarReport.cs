using System;
using System.Data;

namespace ApexReports
{
	/// <summary>
	/// The people whose date (birthday, seniority date, review) falls in one month: as a calendar,
	/// a row each day of the month with the people on it, or as a list by day. With everyYear the
	/// date recurs each year after its own (the year is that of the month asked for).
	/// </summary>
	public class CalendarReport : ReportBase
	{
		public CalendarReport(string title) : base(title)
		{
		}

		/// <summary>
		/// A row a day of the month: Day, Weekday, Employees; no rows when no one's date falls in it.
		/// </summary>
		public void RunCalendar(DataTable dates, DateTime month, bool everyYear)
		{
			DataTable oTable = new DataTable();
			oTable.Columns.Add("Day", typeof(int));
			oTable.Columns.Add("Weekday");
			oTable.Columns.Add("Employees");
			bool fAny = false;
			for (DateTime dtDay = month; dtDay.Month == month.Month; dtDay = dtDay.AddDays(1))
			{
				string tNames = "";
				foreach (DataRow oRow in On(dates, month, everyYear))
				{
					if (((DateTime) oRow["Date"]).Day == dtDay.Day)
					{
						tNames += (tNames.Length == 0 ? "" : ", ") + oRow["Employee"];
						fAny = true;
					}
				}
				oTable.Rows.Add(dtDay.Day, dtDay.DayOfWeek.ToString(), tNames);
			}
			Run(fAny ? oTable : oTable.Clone());
		}

		/// <summary>
		/// A row a person whose date falls in the month, by day: Date (in that month), Employee,
		/// and the years from the first date to it under yearsHeading.
		/// </summary>
		public void RunList(DataTable dates, DateTime month, string yearsHeading)
		{
			DataTable oTable = new DataTable();
			oTable.Columns.Add("Date", typeof(DateTime));
			oTable.Columns.Add("Employee");
			oTable.Columns.Add(yearsHeading, typeof(int));
			foreach (DataRow oRow in On(dates, month, true))
			{
				DateTime dtDate = (DateTime) oRow["Date"];
				oTable.Rows.Add(dtDate.AddYears(month.Year - dtDate.Year), oRow["Employee"], month.Year - dtDate.Year);
			}
			oTable.DefaultView.Sort = "Date, Employee";
			Run(oTable.DefaultView.ToTable());
		}

		/// <summary>
		/// The rows whose Date falls in the month (in a year before the month's, with everyYear).
		/// </summary>
		private static DataRow[] On(DataTable dates, DateTime month, bool everyYear)
		{
			System.Collections.ArrayList rgRows = new System.Collections.ArrayList();
			foreach (DataRow oRow in dates.Rows)
			{
				DateTime dtDate = (DateTime) oRow["Date"];
				if (dtDate.Month == month.Month && (everyYear ? dtDate.Year < month.Year : dtDate.Year == month.Year))
				{
					rgRows.Add(oRow);
				}
			}
			return (DataRow[]) rgRows.ToArray(typeof(DataRow));
		}
	}
}
