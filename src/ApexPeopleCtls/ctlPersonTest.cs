using System;
using ApexBaseCtls;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's tests and results (Tests & Training tab).
	/// </summary>
	public class ctlPersonTest : ctlAxGrid
	{
		public ctlPersonTest()
		{
			ListOf("PersonTests", "PersonID");
			AddListColumn("Date", "Date", typeof(DateTime));
			AddListColumn("TestID", "Test", "Tests");
			AddListColumn("Score", "Score", typeof(string));
			AddListColumn("Note", "Note", typeof(string));
		}
	}
}
