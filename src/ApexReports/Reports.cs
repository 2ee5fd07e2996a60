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

		public static void RunExpiredCertificationsReport(Form owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
