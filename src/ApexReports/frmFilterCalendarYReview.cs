namespace ApexReports
{
	/// <summary>
	/// Filter for the one-month calendar of scheduled performance reviews.
	/// </summary>
	public class frmFilterCalendarYReview : frmFilterCalendar
	{
		public frmFilterCalendarYReview() : base("Calendar of Scheduled Performance Reviews", "NextPerformanceReview", false, null)
		{
		}
	}
}
