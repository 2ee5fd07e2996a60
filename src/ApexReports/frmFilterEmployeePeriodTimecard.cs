using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;
using ApexHRClasses;

namespace ApexReports
{
	/// <summary>
	/// Filter for the timecard detail of one employee: each entry of the period, its times in and
	/// out and its hours. A person window also passes its timecard period.
	/// </summary>
	public class frmFilterEmployeePeriodTimecard : frmReportFilter
	{
		public frmFilterEmployeePeriodTimecard() : base("Timecard Detail", FilterFieldsEnum.Person | FilterFieldsEnum.Period)
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, NullableID personID, PeriodOptionEnum period)
		{
			SetPeriod(period);
			return ShowDialog(owner, connection, personID);
		}

		protected override string Sql
		{
			get { return "SELECT Date, TimeIn AS [Time In], TimeOut AS [Time Out], Hours FROM Timecards WHERE PersonID = @PersonID AND Date BETWEEN @From AND @To ORDER BY Date, ID"; }
		}

		/// <summary>
		/// The entries, with their times in and out as times of day.
		/// </summary>
		protected override ReportBase Run()
		{
			ReportBase oReport = new ReportBase(ReportTitle);
			m_oConnection.Open();
			try
			{
				oReport.Run(ReportText.Times(Data.Table(m_oConnection, Sql, Args()), "Time In", "Time Out"));
			}
			finally
			{
				m_oConnection.Close();
			}
			return oReport;
		}
	}
}
