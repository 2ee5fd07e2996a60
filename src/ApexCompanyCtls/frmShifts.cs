namespace ApexCompanyCtls
{
	/// <summary>
	/// Edits the shifts.
	/// </summary>
	public class frmShifts : frmLookupList
	{
		public frmShifts() : base("Shifts", "Shifts", "ShiftID")
		{
		}
	}
}
