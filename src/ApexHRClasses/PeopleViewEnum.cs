namespace ApexHRClasses
{
	/// <summary>
	/// The People Explorer's views, numbered as ctlSelectPersonView numbers its captions.
	/// </summary>
	public enum PeopleViewEnum
	{
		ByNameLastFirst = 0,
		Employees = 0,
		ByDept = 1,
		ByLocation = 2,
		ByManager = 3,
		ByNameFirstLast = 4
	}
}
