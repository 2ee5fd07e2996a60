namespace ApexHRClasses
{
	/// <summary>
	/// The person window's tabs, as frmPerson.GotoTab handles them.
	/// </summary>
	public enum PersonTabEnum
	{
		General,
		Benefits,
		Successor,
		Personal,
		Career,
		Leave,
		Contact,
		Timecards,
		COBRA,
		Equipment,
		Communication,
		Reviews,
		Employers,
		Education,
		TestsAndTraining,
		Security,
		PersonalContact,
		Experience,
		Other,
		Preemployment
	}
}
