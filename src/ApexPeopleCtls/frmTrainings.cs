using ApexCompanyCtls;

namespace ApexPeopleCtls
{
	/// <summary>
	/// Edits the training courses.
	/// </summary>
	public class frmTrainings : frmLookupList
	{
		public frmTrainings() : base("Trainings", "Training Courses", null)
		{
		}
	}
}
