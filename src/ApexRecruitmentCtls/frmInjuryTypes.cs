using ApexCompanyCtls;

namespace ApexRecruitmentCtls
{
	/// <summary>
	/// Edits the OSHA injury type choices.
	/// </summary>
	public class frmInjuryTypes : frmLookupList
	{
		public frmInjuryTypes() : base("InjuryTypes", "OSHA Injury Type Choices", null)
		{
		}
	}
}
