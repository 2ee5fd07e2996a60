using ApexBaseCtls;

namespace ApexSelectBoxes
{
	/// <summary>
	/// Picks the company a recruiter works for.
	/// </summary>
	public class ctlSelectRecruiterCompany : ctlAxCombo
	{
		public ctlSelectRecruiterCompany()
		{
		}
	}
}
