namespace ApexBaseClasses
{
	/// <summary>
	/// The user's answer to "save changes?". Yes and Save are one answer, No and Cancel the other
	/// (keep the window open); Discard closes without saving.
	/// </summary>
	public enum SaveChangesResult
	{
		Yes = 0,
		Save = 0,
		Cancel = 1,
		No = 1,
		Discard = 2
	}
}
