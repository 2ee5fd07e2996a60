using System;
using ApexBaseCtls;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's continuing education (Degrees, Certifications & Continuing Ed tab).
	/// </summary>
	public class ctlPersonEducationContinuing : ctlAxGrid
	{
		public ctlPersonEducationContinuing()
		{
			ListOf("PersonContinuingEducation", "PersonID");
			AddListColumn("Date", "Date", typeof(DateTime));
			AddListColumn("Course", "Course", typeof(string));
			AddListColumn("Credits", "Credits", typeof(decimal));
			AddListColumn("Note", "Note", typeof(string));
		}
	}
}
