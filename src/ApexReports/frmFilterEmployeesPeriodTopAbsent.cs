namespace ApexReports
{
	/// <summary>
	/// Filter for the most absent employees: the used leave summary by employee, the most hours
	/// of leave first.
	/// </summary>
	public class frmFilterEmployeesPeriodTopAbsent : frmFilterEmployeesPeriodLeaveSummary
	{
		public frmFilterEmployeesPeriodTopAbsent()
		{
			Text = "Most Absent Employees";
			m_tRowHeading = "Employee";
			m_tOrder = "Total DESC, Employee";
		}
	}
}
