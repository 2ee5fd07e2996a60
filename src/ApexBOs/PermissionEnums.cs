using System;

namespace ApexBOs
{
	/// <summary>
	/// Read and write rights on an attribute. Deny is None; Read is the same bit as in
	/// ReadWriteCreateDeleteEnum.
	/// </summary>
	[Flags]
	public enum ReadWriteEnum
	{
		None = 0,
		Deny = 0,
		Read = 1,
		Write = 2,
		ReadWrite = 3
	}

	[Flags]
	public enum ReadWriteCreateDeleteEnum
	{
		None = 0,
		Read = 1,
		Write = 2,
		Create = 4,
		Delete = 8,
		All = 15
	}

	/// <summary>
	/// Whole objects that a security group gets rights on.
	/// </summary>
	public enum PermissionObjectEnum
	{
		People = 1,
		PeopleTable = 2,
		Equipment = 3,
		ExitChecklistCompany = 4,
		CompanySetupSkills = 5
	}

	/// <summary>
	/// A person's attributes that a security group may read or write.
	/// </summary>
	public enum PermissionAttributeRWEnum
	{
		WorkContact = 101,
		HomeContact = 102,
		CustomFields = 103,
		PersonX_Personal = 104,
		PersonX_HardSkills = 105,
		COBRA = 106,
		OrgInfo = 107,
		PayInfo = 108,
		EmployeeAccountInfo = 109,
		ReviewInfo = 110,
		Termination = 111,
		ExitChecklistEmployee = 112
	}

	/// <summary>
	/// A person's lists that a security group may read, write, add to or delete from.
	/// </summary>
	public enum PermissionAttributeRWCDEnum
	{
		PersonX_Tests = 201,
		PersonX_Training = 202,
		PersonX_Employers = 203,
		PersonX_Education = 204,
		PersonX_ContinuingEducation = 205,
		PersonX_Certifications = 206,
		PersonX_Unions = 207,
		EmployeeLeaveDetail = 208,
		EmployeeReviews = 209,
		EmployeeSuccession = 210,
		EmployeeSucceededBy = 211,
		EmployeeStatus = 212,
		Positions = 213,
		Compensation = 214,
		Timecard = 215,
		EmergencyContact = 216,
		EmployeeCommunication = 217
	}

	/// <summary>
	/// A person's attributes that a security group may only read or not.
	/// </summary>
	public enum PermissionAttributeREnum
	{
		EmployeeLeaveSummary = 301
	}
}
