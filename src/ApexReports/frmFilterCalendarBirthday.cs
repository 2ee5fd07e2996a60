namespace ApexReports
{
	/// <summary>
	/// Filter for the one-month birthday calendar.
	/// </summary>
	public class frmFilterCalendarBirthday : frmFilterCalendar
	{
		public frmFilterCalendarBirthday() : base("Birthday Calendar", "DOB", true, null)
		{
		}
	}
}
