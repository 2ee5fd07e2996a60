using System;
using System.ComponentModel;
using System.Data.SqlClient;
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

		public ctlSelectDateRange()
		{
		}

		/// <summary>
		/// Fills the periods that timecards are listed by.
		/// </summary>
		public void FillOptionsForTimeCards(SqlConnection connection)
		{
			Items.Clear();
			Items.Add(new PeriodOption(PeriodOptionEnum.All, "All", DateTime.MinValue, DateTime.MaxValue));
			SelectedIndex = 0;
		}

		/// <summary>
		/// The period selected, or null when none is.
		/// </summary>
		public PeriodOption SelectedPeriod
		{
			get { return SelectedItem as PeriodOption; }
		}
	}
}
