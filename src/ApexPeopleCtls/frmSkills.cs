using ApexCompanyCtls;

namespace ApexPeopleCtls
{
	/// <summary>
	/// Edits the skill choices.
	/// </summary>
	public class frmSkills : frmLookupList
	{
		public frmSkills() : base("Skills", "Skill Choices", null)
		{
		}
	}
}
