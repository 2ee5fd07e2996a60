/*
 * PeriodOption pairs a PeriodOptionEnum and its caption with a first and last day. Standard builds
 * seven of them, each measured from today, and ToString returns the caption.
 */
using System;

namespace ApexHRClasses
{
	/// <summary>
	/// A named period (this month, all...) with its first and last day.
	/// </summary>
	public class PeriodOption
	{
		private PeriodOptionEnum m_eOption;
		private string m_tText;
		private DateTime m_dtStart;
		private DateTime m_dtStop;

		public PeriodOption(PeriodOptionEnum option, string text, DateTime start, DateTime stop)
		{
			m_eOption = option;
			m_tText = text;
			m_dtStart = start;
			m_dtStop = stop;
		}

		public PeriodOptionEnum Option
		{
			get { return m_eOption; }
		}

		public string Text
		{
			get { return m_tText; }
		}

		public DateTime Start
		{
			get { return m_dtStart; }
		}

		public DateTime Stop
		{
			get { return m_dtStop; }
		}

		/// <summary>
		/// The periods that the leave lists are filtered by, from all dates to last year, each as
		/// of today.
		/// </summary>
		public static PeriodOption[] Standard()
		{
			DateTime dtToday = DateTime.Today;
			// Weeks begin on Sunday, since DayOfWeek counts Sunday as 0; on a Wednesday this steps
			// back 3 days.
			DateTime dtWeek = dtToday.AddDays(-(int) dtToday.DayOfWeek);
			DateTime dtMonth = new DateTime(dtToday.Year, dtToday.Month, 1);
			DateTime dtYear = new DateTime(dtToday.Year, 1, 1);
			// Each Stop is the last day itself, found one day before the next period's first day;
			// in a leap-year February, March 1 minus a day gives February 29. All spans every
			// representable date.
			return new PeriodOption[]
				{
					new PeriodOption(PeriodOptionEnum.All, "All", DateTime.MinValue, DateTime.MaxValue),
					new PeriodOption(PeriodOptionEnum.ThisWeek, "This Week", dtWeek, dtWeek.AddDays(6)),
					new PeriodOption(PeriodOptionEnum.LastWeek, "Last Week", dtWeek.AddDays(-7), dtWeek.AddDays(-1)),
					new PeriodOption(PeriodOptionEnum.ThisMonth, "This Month", dtMonth, dtMonth.AddMonths(1).AddDays(-1)),
					new PeriodOption(PeriodOptionEnum.LastMonth, "Last Month", dtMonth.AddMonths(-1), dtMonth.AddDays(-1)),
					new PeriodOption(PeriodOptionEnum.ThisYear, "This Year", dtYear, dtYear.AddYears(1).AddDays(-1)),
					new PeriodOption(PeriodOptionEnum.LastYear, "Last Year", dtYear.AddYears(-1), dtYear.AddDays(-1))
				};
		}

		public override string ToString()
		{
			return m_tText;
		}
	}
}
