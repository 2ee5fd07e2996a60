using System;

namespace ApexReports
{
	/// <summary>
	/// The common fields of frmReportFilter that a report's filter shows.
	/// </summary>
	[Flags]
	public enum FilterFieldsEnum
	{
		None = 0,
		Person = 1,
		Period = 2,
		Month = 4,
		Year = 8,
		Organization = 16
	}
}
