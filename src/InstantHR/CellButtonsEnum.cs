namespace InstantHR
{
	/// <summary>
	/// The wizard buttons a people-grid row shows: none, Hire, or the others (terminate, promote).
	/// </summary>
	public enum CellButtonsEnum
	{
		None,
		Hire,
		Other
	}
}
