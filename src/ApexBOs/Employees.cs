using System;
using System.Data.SqlClient;
using ApexBaseClasses;

namespace ApexBOs
{
	/// <summary>
	/// Employees: the lists the explorer and grids show, and an employee's parts.
	/// </summary>
	public class Employees
	{
		public static int Insert(SqlConnection connection, string title, string first, string middle, string last, string suffix, string credentials)
		{
			string tListAs = People.GetListAs(first, middle, last, suffix);
			return Data.Insert(connection, "INSERT INTO People (Title, FirstName, MiddleName, LastName, Suffix, Credentials, ListAs, FullName, RoleMask, ActiveEmployee) VALUES (@Title, @First, @Middle, @Last, @Suffix, @Credentials, @ListAs, @FullName, 1, 1)",
				"@Title", title, "@First", first, "@Middle", middle, "@Last", last, "@Suffix", suffix, "@Credentials", credentials,
				"@ListAs", tListAs, "@FullName", People.GetFullName(first, middle, last, suffix));
		}

		/// <summary>
		/// Active employees (true) or inactive ones (false), by name.
		/// </summary>
		public static ListItem[] List(SqlConnection connection, bool active)
		{
			return Data.ListItems(connection, "SELECT ID, ListAs FROM People WHERE (RoleMask & 1) <> 0 AND ActiveEmployee = @Active ORDER BY ListAs", "@Active", active);
		}

		public static ListItem[] List(SqlConnection connection, ListEmployeesEvenWhenInactiveEnum option)
		{
			return Data.ListItems(connection, "SELECT ID, ListAs FROM People WHERE (RoleMask & 1) <> 0 AND (ActiveEmployee = 1 OR @All = 1) ORDER BY ListAs", "@All", option == ListEmployeesEvenWhenInactiveEnum.EvenWhenInactive);
		}

		public static ListItem[] ListInDepartment(SqlConnection connection, int departmentID, bool active)
		{
			return Data.ListItems(connection, "SELECT ID, ListAs FROM People WHERE (RoleMask & 1) <> 0 AND ActiveEmployee = @Active AND DepartmentID = @ID ORDER BY ListAs", "@Active", active, "@ID", departmentID);
		}

		public static ListItem[] ListAtLocation(SqlConnection connection, int locationID, bool active)
		{
			return Data.ListItems(connection, "SELECT ID, ListAs FROM People WHERE (RoleMask & 1) <> 0 AND ActiveEmployee = @Active AND LocationID = @ID ORDER BY ListAs", "@Active", active, "@ID", locationID);
		}

		public static ListItem[] ListManagers(SqlConnection connection)
		{
			return Data.ListItems(connection, "SELECT ID, ListAs FROM People WHERE ID IN (SELECT ManagerID FROM People WHERE (RoleMask & 1) <> 0 AND ActiveEmployee = 1) ORDER BY ListAs");
		}

		public static ListItem[] ListInManager(SqlConnection connection, int managerID, bool active)
		{
			return Data.ListItems(connection, "SELECT ID, ListAs FROM People WHERE (RoleMask & 1) <> 0 AND ActiveEmployee = @Active AND ManagerID = @ID ORDER BY ListAs", "@Active", active, "@ID", managerID);
		}

		public static EmployeeOrgSelect SelectOrg(SqlConnection connection, int personID)
		{
			throw new NotImplementedException();
		}

		public static EmployeeAccount SelectAccount(SqlConnection connection, int personID)
		{
			throw new NotImplementedException();
		}

		public static EmployeeReviewInfoSelect SelectReview(SqlConnection connection, int personID)
		{
			throw new NotImplementedException();
		}

		public static EmployeeTermination SelectTermination(SqlConnection connection, int personID)
		{
			throw new NotImplementedException();
		}

		public static EmployeePayStepSelect SelectPayStep(SqlConnection connection, int personID)
		{
			throw new NotImplementedException();
		}
	}
}
