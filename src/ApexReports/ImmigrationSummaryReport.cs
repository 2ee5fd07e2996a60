using System;
using System.Data;

namespace ApexReports
{
	/// <summary>
	/// The immigration summary: counts by I-9 status, then the visas, passports and work permits.
	/// IsEmptyReport is decided by Run.
	/// </summary>
	public class ImmigrationSummaryReport : ReportBase
	{
		private bool m_fIsEmptyReport = true;

		public ImmigrationSummaryReport()
		{
		}

		public bool IsEmptyReport
		{
			get { return m_fIsEmptyReport; }
		}

		public void Run(DataTable stats, DataTable visas, DataTable passports, DataTable works)
		{
			throw new NotImplementedException();
		}
	}
}
