using System;

namespace ApexBOs
{
	/// <summary>
	/// The roles a person holds: 1 employee, 2 applicant, 4 recruiter, 8 physician.
	/// </summary>
	[Flags]
	public enum PersonRoleEnum
	{
		None = 0,
		Employee = 1,
		Applicant = 2,
		Recruiter = 4,
		Physician = 8
	}

	[Flags]
	public enum MilitaryServiceEnum
	{
		None = 0,
		Veteran = 1,
		DisabledVeteran = 2,
		VietnamEraVeteran = 4,
		OtherProtectedVeteran = 8,
		ArmyReserve = 16,
		NationalGuard = 32
	}

	public enum OTBasisEnum
	{
		Weekly,
		Daily,
		None
	}

	/// <summary>
	/// Which equipment a list or report shows. The four names for equipment checked out to one
	/// employee are one value.
	/// </summary>
	public enum EquipmentAvailabilityEnum
	{
		All = 0,
		AvailableOnly = 1,
		OutOnly = 2,
		CheckedOutToEmployee = 2,
		CheckedOutOnly = 2,
		EquipmentUnAvailableListByUser = 2
	}

	public enum TaskFilterStatusEnum
	{
		All,
		OpenOnly,
		ClosedOnly
	}

	public enum ListEmployeesEvenWhenInactiveEnum
	{
		Default,
		EvenWhenInactive
	}
}
