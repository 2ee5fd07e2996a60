namespace ApexBOs
{
	/// <summary>
	/// A saved export interface as the Export menus list it.
	/// </summary>
	public class ExportSelect
	{
		public int ExportID;
		public string Interface = "";
		public bool ShowFilter;
	}
}
