using System;
using ApexBaseCtls;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's degrees (Degrees, Certifications & Continuing Ed tab).
	/// </summary>
	public class ctlPersonEducation : ctlAxGrid
	{
		public ctlPersonEducation()
		{
			ListOf("PersonEducation", "PersonID");
			AddListColumn("School", "School", typeof(string));
			AddListColumn("Degree", "Degree", typeof(string));
			AddListColumn("Major", "Major", typeof(string));
			AddListColumn("Graduated", "Graduated", typeof(DateTime));
		}
	}
}
