using System;
using ApexBaseCtls;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The employee's communication history (Communication tab). The window's Apply does not
	/// save it: each change is written at once.
	/// </summary>
	public class ctlEmployeeCommunications : ctlAxGrid
	{
		public ctlEmployeeCommunications()
		{
			ListOf("EmployeeCommunications", "PersonID");
			AddListColumn("Date", "Date", typeof(DateTime));
			AddListColumn("Type", "Type", typeof(string));
			AddListColumn("Subject", "Subject", typeof(string));
			AddListColumn("Note", "Notes", typeof(string));
			SaveEachChange();
		}
	}
}
