namespace ApexBOs
{
	/// <summary>
	/// Adds a person and returns the new person's ID.
	/// </summary>
	public delegate int InsertPersonDelegate(string title, string first, string middle, string last, string suffix, string credentials);
}
