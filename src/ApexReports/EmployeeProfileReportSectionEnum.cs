using System;

namespace ApexReports
{
	/// <summary>
	/// The sections of the employee profile report, as bits. Callers spell some members two ways;
	/// each pair has one value. NonOption (the main window) and All (a person window) are every
	/// section.
	/// </summary>
	[Flags]
	public enum EmployeeProfileReportSectionEnum
	{
		Communication = 1,
		Communications = 1,
		CompensationHistory = 2,
		CompenstionHistory = 2,
		EducationCertification = 4,
		Immigration = 8,
		Skills = 16,
		SuccessionPlanning = 32,
		Tests = 64,
		Training = 128,
		UnionMembership = 256,
		Checklist = 512,
		ExitChecklist = 512,
		All = 1023,
		NonOption = 1023
	}
}
