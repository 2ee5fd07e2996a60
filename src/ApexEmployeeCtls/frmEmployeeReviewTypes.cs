using ApexCompanyCtls;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// Edits the employee review types.
	/// </summary>
	public class frmEmployeeReviewTypes : frmLookupList
	{
		public frmEmployeeReviewTypes() : base("EmployeeReviewTypes", "Employee Review Types", null)
		{
		}
	}
}
