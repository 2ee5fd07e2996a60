using ApexCompanyCtls;

namespace ApexRecruitmentCtls
{
	/// <summary>
	/// Edits the form I-9 status choices.
	/// </summary>
	public class frmI9Statuses : frmLookupList
	{
		public frmI9Statuses() : base("I9Statuses", "Form I-9 Status Choices", "I9StatusID")
		{
		}
	}
}
