/*
 * Lists a person's previous employers in an editable grid with employer, title, start and end
 * dates and reason for leaving.
 */
using System;
using ApexBaseCtls;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's previous employers (Previous Employers tab).
	/// </summary>
	public class ctlEmployers : ctlAxGrid
	{
		public ctlEmployers()
		{
			// Rows come from PersonEmployers and are tied to the person by PersonID.
			ListOf("PersonEmployers", "PersonID");
			AddListColumn("Employer", "Employer", typeof(string));
			AddListColumn("Title", "Job Title", typeof(string));
			AddListColumn("Started", "Started", typeof(DateTime));
			AddListColumn("Ended", "Ended", typeof(DateTime));
			AddListColumn("Note", "Reason for Leaving", typeof(string));
		}
	}
}
