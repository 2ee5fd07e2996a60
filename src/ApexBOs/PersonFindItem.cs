using System;

namespace ApexBOs
{
	/// <summary>
	/// One person a search found.
	/// </summary>
	public class PersonFindItem
	{
		public int PersonID;
		public string ListAs = "";
		public DateTime DOB;
		public bool DOBIsNull = true;
		public string SSN = "";
		public string Roles = "";
	}
}
