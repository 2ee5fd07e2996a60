using ApexCompanyCtls;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// Edits the company's exit interview checklist.
	/// </summary>
	public class frmChecklistExit : frmLookupList
	{
		public frmChecklistExit() : base("ChecklistExitItems", "Exit Interview Checklist", null)
		{
		}
	}
}
