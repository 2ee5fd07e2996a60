using ApexBOs;

namespace ApexReports
{
	/// <summary>
	/// Filter for the list of scheduled leave: the leave (FMLA included) of the organization's
	/// employees that falls in the period, by date.
	/// </summary>
	public class frmFilterEmployeesPeriodLeave : frmReportFilter
	{
		public frmFilterEmployeesPeriodLeave() : base("List of Scheduled Leave", FilterFieldsEnum.Period | FilterFieldsEnum.Organization)
		{
		}

		protected override string Sql
		{
			get { return "SELECT x.Start AS [From], x.Stop AS [To], p.ListAs AS Employee, x.Type AS [Type of Leave], x.Hours, x.Note FROM People p INNER JOIN "
				+ frmLeaveFilter.Leave + " ON x.PersonID = p.ID WHERE x.Start <= @To AND x.Stop >= @From AND " + EmployeeOrgFilter.Where + " ORDER BY x.Start, p.ListAs"; }
		}
	}
}
