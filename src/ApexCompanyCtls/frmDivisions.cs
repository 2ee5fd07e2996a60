namespace ApexCompanyCtls
{
	/// <summary>
	/// Edits the divisions.
	/// </summary>
	public class frmDivisions : frmLookupList
	{
		public frmDivisions() : base("Divisions", "Divisions", "DivisionID")
		{
		}
	}
}
