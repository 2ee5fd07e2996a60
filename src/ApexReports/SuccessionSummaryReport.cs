using System;
using System.Data;

namespace ApexReports
{
	/// <summary>
	/// The succession summary, or the succession itemization, from rows already read.
	/// </summary>
	public class SuccessionSummaryReport : ReportBase
	{
		public SuccessionSummaryReport()
		{
		}

		public void RunSummary(DataTable summary, bool showInitials)
		{
			throw new NotImplementedException();
		}

		public void RunItemization(DataTable successors)
		{
			throw new NotImplementedException();
		}
	}
}
