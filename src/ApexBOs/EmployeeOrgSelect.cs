using ApexBaseClasses;

namespace ApexBOs
{
	/// <summary>
	/// An employee's place in the company as read, with the hire state, the status and the
	/// position last recorded.
	/// </summary>
	public class EmployeeOrgSelect : EmployeeOrg
	{
		public bool Hired;
		public string Status = "";
		public NullableID LastStatusID = new NullableID();
		public string LastPosition = "";
		public NullableID LastPositionID = new NullableID();
	}
}
