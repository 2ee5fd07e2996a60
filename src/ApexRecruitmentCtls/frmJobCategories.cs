using ApexCompanyCtls;

namespace ApexRecruitmentCtls
{
	/// <summary>
	/// Edits the EEOC job category choices.
	/// </summary>
	public class frmJobCategories : frmLookupList
	{
		public frmJobCategories() : base("JobCategories", "EEOC Job Category Choices", null)
		{
		}
	}
}
