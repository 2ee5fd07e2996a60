using ApexCompanyCtls;

namespace ApexPeopleCtls
{
	/// <summary>
	/// Edits the test choices.
	/// </summary>
	public class frmTests : frmLookupList
	{
		public frmTests() : base("Tests", "Test Choices", null)
		{
		}
	}
}
