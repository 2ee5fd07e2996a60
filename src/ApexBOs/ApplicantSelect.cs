/*
 * Holds a person's applicant details; each IsNull flag, true by default, marks its paired value as
 * not set even though that value holds a default.
 */
using System;

namespace ApexBOs
{
	/// <summary>
	/// A person's applicant record.
	/// </summary>
	public class ApplicantSelect
	{
		public bool ActiveApplicant;
		public string CurrentEmployer = "";
		public string CurrentJobTitle = "";
		public DateTime FollowUp = DateTime.Today;
		public bool FollowUpIsNull = true;
		public decimal PayExpectationMax;
		public decimal PayExpectationMin;
		public int PayRangePeriodID;
		public string Recruiter = "";
		public int RecruiterID;
		public bool RecruiterIDIsNull = true;
		public int RequisitionID;
		public bool RequisitionIDIsNull = true;
		public int StageID;
		public bool WillRelocate;
	}
}
