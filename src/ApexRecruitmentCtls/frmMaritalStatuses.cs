using ApexCompanyCtls;

namespace ApexRecruitmentCtls
{
	/// <summary>
	/// Edits the marital status choices.
	/// </summary>
	public class frmMaritalStatuses : frmLookupList
	{
		public frmMaritalStatuses() : base("MaritalStatuses", "Marital Status Choices", "MaritalStatusID")
		{
		}
	}
}
