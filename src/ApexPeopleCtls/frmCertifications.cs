using ApexCompanyCtls;

namespace ApexPeopleCtls
{
	/// <summary>
	/// Edits the certification choices.
	/// </summary>
	public class frmCertifications : frmLookupList
	{
		public frmCertifications() : base("Certifications", "Certification Choices", null)
		{
		}
	}
}
