using ApexCompanyCtls;

namespace ApexLeaveCtls
{
	/// <summary>
	/// Edits the types of leave.
	/// </summary>
	public class frmLeaveTypes : frmLookupList
	{
		public frmLeaveTypes() : base("LeaveTypes", "Types of Leave", null)
		{
		}
	}
}
