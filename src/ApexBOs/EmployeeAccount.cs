namespace ApexBOs
{
	/// <summary>
	/// The login an employee signs in with.
	/// </summary>
	public class EmployeeAccount
	{
		public string Account = "";
	}
}
