/*
 * Holds the next performance review date, today until read in.
 */
using System;

namespace ApexBOs
{
	public class EmployeeReviewInfoSelect
	{
		public DateTime NextPerformanceReview = DateTime.Today;
	}
}
