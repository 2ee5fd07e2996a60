namespace ApexBOs
{
	/// <summary>
	/// A person's name, roles and work contact as read.
	/// </summary>
	public class PersonSelect : Person
	{
		public string FullName = "";
		public string ListAs = "";
		public PersonRoleEnum RoleMask;

		/// <summary>
		/// "phone x extension", or the phone alone.
		/// </summary>
		public string FullWorkPhone
		{
			get { return Extension.Length == 0 ? WorkPhone : WorkPhone + " x " + Extension; }
		}

		public string FullWorkAddress
		{
			get { return People.FormatAddress(WorkAddress, WorkAddress2, WorkCity, WorkState, WorkZip, WorkCountry); }
		}
	}
}
