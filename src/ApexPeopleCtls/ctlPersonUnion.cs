using System;
using ApexBaseCtls;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's union memberships (Skills & Unions tab).
	/// </summary>
	public class ctlPersonUnion : ctlAxGrid
	{
		public ctlPersonUnion()
		{
			ListOf("PersonUnions", "PersonID");
			AddListColumn("UnionID", "Union", "Unions");
			AddListColumn("Joined", "Joined", typeof(DateTime));
			AddListColumn("Note", "Note", typeof(string));
		}
	}
}
