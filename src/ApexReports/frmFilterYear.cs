namespace ApexReports
{
	/// <summary>
	/// Picks the year for the holidays report.
	/// </summary>
	public class frmFilterYear : frmReportFilter
	{
		public frmFilterYear() : base("Holidays", FilterFieldsEnum.Year)
		{
		}

		protected override string Sql
		{
			get { return "SELECT Date, Name AS Holiday FROM Holidays WHERE Date >= @YearStart AND Date < @YearEnd ORDER BY Date"; }
		}
	}
}
