using System.Data.SqlClient;

namespace ApexBOs
{
	/// <summary>
	/// Work done inside a transaction (Data.InTransaction).
	/// </summary>
	public delegate void TransactionDelegate(SqlTransaction transaction);

	/// <summary>
	/// Adds a person and returns the new person's ID.
	/// </summary>
	public delegate int InsertPersonDelegate(string title, string first, string middle, string last, string suffix, string credentials);
}
