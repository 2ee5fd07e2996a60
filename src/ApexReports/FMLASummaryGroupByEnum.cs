namespace ApexReports
{
	/// <summary>
	/// How the FMLA summary is grouped. None groups by employee.
	/// </summary>
	public enum FMLASummaryGroupByEnum
	{
		None,
		Event,
		Manager,
		Position,
		Department,
		Shift,
		Location,
		Division
	}
}
