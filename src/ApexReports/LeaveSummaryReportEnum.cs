namespace ApexReports
{
	/// <summary>
	/// What the used leave summary is grouped by, against the type of leave.
	/// </summary>
	public enum LeaveSummaryReportEnum
	{
		Employee,
		Reason,
		Manager,
		Department,
		Shift,
		Location,
		Weekday,
		Division
	}
}
