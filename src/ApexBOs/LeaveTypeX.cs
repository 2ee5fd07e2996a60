namespace ApexBOs
{
	/// <summary>
	/// A type of leave as a leave list shows it.
	/// </summary>
	public class LeaveTypeX
	{
		public int TypeID;
		public string Type = "";
	}
}
