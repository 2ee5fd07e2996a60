namespace ApexReports
{
	/// <summary>
	/// Filter for the top users of FMLA: the FMLA summary by employee, the most hours first.
	/// </summary>
	public class frmFilterEmployeesPeriodTopFMLASummary : frmFilterEmployeesPeriodFMLASummary
	{
		public frmFilterEmployeesPeriodTopFMLASummary() : base("Top Users of FMLA")
		{
		}
	}
}
