namespace ApexReports
{
	/// <summary>
	/// Filter for the benefit enrollment of one employee: each benefit the employee is enrolled
	/// in, since when, and its costs. Currency is set before ShowDialog.
	/// </summary>
	public class frmFilterEmployeeBenefitEnrollment : frmReportFilter
	{
		private string m_tCurrency = "";

		public frmFilterEmployeeBenefitEnrollment() : base("Benefit Enrollment", FilterFieldsEnum.Person)
		{
		}

		public string Currency
		{
			get { return m_tCurrency; }
			set { m_tCurrency = value; }
		}

		protected override string Sql
		{
			get { return "SELECT b.Name AS Benefit, b.Provider, eb.Started AS Since, b.TDRP, b.EmployeeCost AS [Employee Cost], b.EmployerCost AS [Employer Cost]"
				+ " FROM EmployeeBenefits eb JOIN Benefits b ON b.ID = eb.BenefitID WHERE eb.Enrolled = 1 AND eb.PersonID = @PersonID ORDER BY b.Name"; }
		}

		protected override ReportBase Run()
		{
			ReportBase oReport = Query(Sql);
			oReport.Run(ReportText.Money(oReport.Rows, m_tCurrency, "Employee Cost", "Employer Cost"));
			return oReport;
		}
	}
}
