using ApexCompanyCtls;

namespace ApexRecruitmentCtls
{
	/// <summary>
	/// Edits the OSHA injury result choices.
	/// </summary>
	public class frmInjuryResults : frmLookupList
	{
		public frmInjuryResults() : base("InjuryResults", "OSHA Injury Result Choices", null)
		{
		}
	}
}
