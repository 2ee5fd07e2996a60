using ApexCompanyCtls;

namespace ApexPeopleCtls
{
	/// <summary>
	/// Edits the unions people can belong to.
	/// </summary>
	public class frmUnions : frmLookupList
	{
		public frmUnions() : base("Unions", "Unions", null)
		{
		}
	}
}
