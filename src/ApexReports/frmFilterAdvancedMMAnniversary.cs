namespace ApexReports
{
	/// <summary>
	/// Filter for the list of seniority anniversaries in a month.
	/// </summary>
	public class frmFilterAdvancedMMAnniversary : frmFilterCalendar
	{
		public frmFilterAdvancedMMAnniversary() : base("List of Seniority Anniversaries", "SeniorityBegins", true, "Years")
		{
		}
	}
}
