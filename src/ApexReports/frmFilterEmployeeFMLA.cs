using ApexHRClasses;

namespace ApexReports
{
	/// <summary>
	/// Filter for the FMLA history of one employee: the FMLA leave that starts in the period.
	/// </summary>
	public class frmFilterEmployeeFMLA : frmReportFilter
	{
		public frmFilterEmployeeFMLA() : base("FMLA History", FilterFieldsEnum.Person | FilterFieldsEnum.Period)
		{
			SetPeriod(PeriodOptionEnum.All);
		}

		protected override string Sql
		{
			get { return "SELECT f.Start AS [From], f.Stop AS [To], q.Name AS [Qualifying Event], f.Hours, f.Note FROM EmployeeFMLA f LEFT JOIN QualifyingEvents q ON q.ID = f.EventID"
				+ " WHERE f.PersonID = @PersonID AND f.Start BETWEEN @From AND @To ORDER BY f.Start"; }
		}
	}
}
