using ApexCompanyCtls;

namespace ApexRecruitmentCtls
{
	/// <summary>
	/// Edits the EEOC race choices.
	/// </summary>
	public class frmRaces : frmLookupList
	{
		public frmRaces() : base("Races", "EEOC Race Choices", "RaceID")
		{
		}
	}
}
