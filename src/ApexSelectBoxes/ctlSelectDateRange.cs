using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using ApexBaseCtls;
using ApexHRClasses;

namespace ApexSelectBoxes
{
	/// <summary>
	/// Picks a period (this week, last month, all...). MaybeCancel is raised before the
	/// selection changes, so the owner can refuse the change.
	/// </summary>
	public class ctlSelectDateRange : ctlAxCombo
	{
		public event CancelEventHandler MaybeCancel;
		private int m_iCommitted;

		public ctlSelectDateRange()
		{
		}

		/// <summary>
		/// Fills the periods that timecards are listed by, each from its first to its last day
		/// (All: the dates SQL Server holds), and keeps the period selected before (All at first).
		/// </summary>
		public void FillOptionsForTimeCards(SqlConnection connection)
		{
			PeriodOptionEnum eSelected = SelectedPeriod == null ? PeriodOptionEnum.All : SelectedPeriod.Option;
			DateTime dtToday = DateTime.Today;
			int iDays = ((int) dtToday.DayOfWeek - (int) CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7;
			DateTime dtWeek = dtToday.AddDays(-iDays);
			DateTime dtMonth = new DateTime(dtToday.Year, dtToday.Month, 1);
			DateTime dtYear = new DateTime(dtToday.Year, 1, 1);
			Items.Clear();
			Items.Add(new PeriodOption(PeriodOptionEnum.All, "All", SqlDateTime.MinValue.Value, SqlDateTime.MaxValue.Value));
			Items.Add(new PeriodOption(PeriodOptionEnum.ThisWeek, "This Week", dtWeek, dtWeek.AddDays(6)));
			Items.Add(new PeriodOption(PeriodOptionEnum.LastWeek, "Last Week", dtWeek.AddDays(-7), dtWeek.AddDays(-1)));
			Items.Add(new PeriodOption(PeriodOptionEnum.ThisMonth, "This Month", dtMonth, dtMonth.AddMonths(1).AddDays(-1)));
			Items.Add(new PeriodOption(PeriodOptionEnum.LastMonth, "Last Month", dtMonth.AddMonths(-1), dtMonth.AddDays(-1)));
			Items.Add(new PeriodOption(PeriodOptionEnum.ThisYear, "This Year", dtYear, dtYear.AddYears(1).AddDays(-1)));
			Items.Add(new PeriodOption(PeriodOptionEnum.LastYear, "Last Year", dtYear.AddYears(-1), dtYear.AddDays(-1)));
			SelectedOption = eSelected;
		}

		/// <summary>
		/// The period selected, or null when none is.
		/// </summary>
		public PeriodOption SelectedPeriod
		{
			get { return SelectedItem as PeriodOption; }
		}

		/// <summary>
		/// The kind of period selected; setting it selects that period, or the first.
		/// </summary>
		public PeriodOptionEnum SelectedOption
		{
			get { return SelectedPeriod == null ? PeriodOptionEnum.All : SelectedPeriod.Option; }
			set
			{
				SelectedIndex = 0;
				for (int i = 0; i < Items.Count; i++)
				{
					if (((PeriodOption) Items[i]).Option == value)
					{
						SelectedIndex = i;
					}
				}
				m_iCommitted = SelectedIndex;
			}
		}

		/// <summary>
		/// The user picked a period: the owner may refuse it, and then the period before stays.
		/// </summary>
		protected override void OnSelectionChangeCommitted(EventArgs e)
		{
			CancelEventArgs oArgs = new CancelEventArgs();
			if (MaybeCancel != null)
			{
				MaybeCancel(this, oArgs);
			}
			if (oArgs.Cancel)
			{
				SelectedIndex = m_iCommitted;
				return;
			}
			m_iCommitted = SelectedIndex;
			base.OnSelectionChangeCommitted(e);
		}
	}
}
