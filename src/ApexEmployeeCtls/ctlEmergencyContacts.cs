using System;
using ApexBaseCtls;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The employee's emergency contacts (Emergency Contacts tab). The window's Apply does not
	/// save them: each change is written at once.
	/// </summary>
	public class ctlEmergencyContacts : ctlAxGrid
	{
		public ctlEmergencyContacts()
		{
			ListOf("EmergencyContacts", "PersonID");
			AddListColumn("Name", "Name", typeof(string));
			AddListColumn("Relationship", "Relationship", typeof(string));
			AddListColumn("HomePhone", "Home Phone", typeof(string));
			AddListColumn("WorkPhone", "Work Phone", typeof(string));
			AddListColumn("MobilePhone", "Mobile Phone", typeof(string));
			SaveEachChange();
		}
	}
}
