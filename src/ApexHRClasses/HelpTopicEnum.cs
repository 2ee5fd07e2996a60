namespace ApexHRClasses
{
	/// <summary>
	/// The sections of the help file.
	/// </summary>
	public enum HelpTopicEnum
	{
		Manual,
		pEmploymentStatus,
		pPersonalIdentification,
		pPayrollInfo,
		pReviews,
		pEducation,
		pCommunications,
		pTests,
		pExperience,
		pEquipment,
		pPreemployment,
		pCustomerSpecific,
		pSecurity,
		pLeave,
		ExitChecklist
	}
}
