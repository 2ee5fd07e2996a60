namespace ApexReports
{
	/// <summary>
	/// Filter for the list of birthdays in a month.
	/// </summary>
	public class frmFilterAdvancedMMBday : frmFilterCalendar
	{
		public frmFilterAdvancedMMBday() : base("List of Birthdays", "DOB", true, "Age")
		{
		}
	}
}
