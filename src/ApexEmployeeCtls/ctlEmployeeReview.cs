/*
 * Sets up an inherited grid that lists the EmployeeReviews rows for a PersonID. It shows a date
 * column, type and rating columns looked up in their own tables, and two text columns.
 */
using System;
using ApexBaseCtls;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The employee's performance reviews (Reviews tab).
	/// </summary>
	public class ctlEmployeeReview : ctlAxGrid
	{
		public ctlEmployeeReview()
		{
			ListOf("EmployeeReviews", "PersonID");
			AddListColumn("Date", "Date", typeof(DateTime));
			AddListColumn("TypeID", "Type", "EmployeeReviewTypes");
			AddListColumn("RatingID", "Rating", "EmployeeReviewRatings");
			AddListColumn("Reviewer", "Reviewer", typeof(string));
			AddListColumn("Note", "Notes", typeof(string));
		}
	}
}
