using System.Data.SqlClient;

namespace ApexHRClasses
{
	/// <summary>
	/// The People Explorer, as a person window tells it of a saved or deleted person.
	/// </summary>
	public interface IPeopleExplorer
	{
		void Update(SqlConnection openConnection, int personID, string listAs, int departmentID, int locationID);
		bool DeleteAndRefresh(int personID);
	}
}
