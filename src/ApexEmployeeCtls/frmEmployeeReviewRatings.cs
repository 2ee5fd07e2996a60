using ApexCompanyCtls;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// Edits the employee review rating choices.
	/// </summary>
	public class frmEmployeeReviewRatings : frmLookupList
	{
		public frmEmployeeReviewRatings() : base("EmployeeReviewRatings", "Employee Review Rating Choices", null)
		{
		}
	}
}
