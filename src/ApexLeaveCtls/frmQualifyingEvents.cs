using ApexCompanyCtls;

namespace ApexLeaveCtls
{
	/// <summary>
	/// Edits the FMLA qualifying events.
	/// </summary>
	public class frmQualifyingEvents : frmLookupList
	{
		public frmQualifyingEvents() : base("QualifyingEvents", "FMLA Qualifying Events", null)
		{
		}
	}
}
