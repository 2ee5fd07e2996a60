using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Reports that run without a filter form and open in frmReportViewer.
	/// </summary>
	public class Reports
	{
		/// <summary>
		/// The employees enrolled in COBRA: the qualifying event, the coverage, and each benefit
		/// continued with its premium a month.
		/// </summary>
		public static void RunCOBRAReport(Form owner, SqlConnection connection)
		{
			ReportBase oReport = new ReportBase("COBRA Enrollment");
			oReport.Run(connection, "SELECT p.ListAs AS Employee, c.QualifyingEvent AS [Qualifying Event], c.EventDate AS [Event Date], c.CoverageBegins AS [Coverage Begins],"
				+ " c.CoverageEnds AS [Coverage Ends], b.Name AS Benefit, cb.Premium FROM EmployeeCOBRA c JOIN People p ON p.ID = c.PersonID"
				+ " LEFT JOIN EmployeeCOBRABenefits cb ON cb.PersonID = c.PersonID AND cb.Continued = 1 LEFT JOIN Benefits b ON b.ID = cb.BenefitID ORDER BY p.ListAs, b.Name");
			oReport.Show(owner);
		}

		/// <summary>
		/// The active employees' certifications that have expired or expire within 30 days.
		/// </summary>
		public static void RunExpiredCertificationsReport(Form owner, SqlConnection connection)
		{
			ReportBase oReport = new ReportBase("Certifications Expired/Nearly Expired");
			oReport.Run(connection, "SELECT p.ListAs AS Employee, c.Name AS Certification, x.Expires, CASE WHEN x.Expires < @Today THEN 'Expired' ELSE 'Expires soon' END AS Status"
				+ " FROM PersonCertifications x INNER JOIN People p ON p.ID = x.PersonID LEFT JOIN Certifications c ON c.ID = x.CertificationID"
				+ " WHERE p.ActiveEmployee = 1 AND x.Expires < @Soon ORDER BY x.Expires, p.ListAs", "@Today", DateTime.Today, "@Soon", DateTime.Today.AddDays(31));
			oReport.Show(owner);
		}
	}
}
