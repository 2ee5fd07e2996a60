using System;
using System.Data.SqlClient;
using ApexBOs;

namespace ApexReports
{
	/// <summary>
	/// The list of benefits: provider, costs a month (a retirement plan's in percent of pay) and
	/// the number enrolled. Run is given the connection closed.
	/// </summary>
	public class BenefitList : ReportBase
	{
		public BenefitList() : base("List of Benefits")
		{
		}

		public void Run(SqlConnection connection)
		{
			connection.Open();
			try
			{
				Run(ReportText.Money(Data.Table(connection, "SELECT b.Name AS Benefit, b.Provider, b.TDRP, b.EmployeeCost AS [Employee Cost], b.EmployerCost AS [Employer Cost],"
					+ " (SELECT COUNT(*) FROM EmployeeBenefits eb WHERE eb.BenefitID = b.ID AND eb.Enrolled = 1) AS Enrolled FROM Benefits b ORDER BY b.Name"),
					Company.Select(connection).Currency, "Employee Cost", "Employer Cost"));
			}
			finally
			{
				connection.Close();
			}
		}
	}
}
