using ApexCompanyCtls;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// Edits the stages of succession.
	/// </summary>
	public class frmEmployeeSuccessorStages : frmLookupList
	{
		public frmEmployeeSuccessorStages() : base("SuccessionStages", "Employee Succession Stages", null)
		{
		}
	}
}
