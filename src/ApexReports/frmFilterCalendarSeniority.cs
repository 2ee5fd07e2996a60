namespace ApexReports
{
	/// <summary>
	/// Filter for the one-month seniority anniversary calendar.
	/// </summary>
	public class frmFilterCalendarSeniority : frmFilterCalendar
	{
		public frmFilterCalendarSeniority() : base("Seniority Anniversary Calendar", "SeniorityBegins", true, null)
		{
		}
	}
}
