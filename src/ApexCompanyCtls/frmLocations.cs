namespace ApexCompanyCtls
{
	/// <summary>
	/// Edits the locations; the main window shows it modeless, one at a time.
	/// </summary>
	public class frmLocations : frmLookupList
	{
		public frmLocations() : base("Locations", "Locations", "LocationID")
		{
		}
	}
}
