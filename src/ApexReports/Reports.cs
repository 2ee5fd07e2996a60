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
		public static void RunCOBRAReport(Form owner, SqlConnection connection)
		{
			throw new NotImplementedException();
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
