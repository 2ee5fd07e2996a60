/*
 * Reads and writes employees in the People table and their status and position history. An
 * employee is a person whose RoleMask has bit 1 set; the lists pick on that bit, the active flag
 * and a department, location or manager. The current status and position are the latest history
 * rows by date, then ID. Hire and Terminate change the People row and append history rows in one
 * caller's transaction, so the caller can commit or roll back the whole step.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ApexBaseClasses;

namespace ApexBOs
{
	/// <summary>
	/// Employees: the lists the explorer and grids show, and an employee's parts.
	/// </summary>
	public class Employees
	{
		/// <summary>
		/// RoleMask 1 and ActiveEmployee 1 make the new person an active employee at once; ListAs
		/// and FullName come from the name parts, so "Lee, Ann" and "Ann Lee" for first "Ann", last
		/// "Lee".
		/// </summary>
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
			// Bit 1 of RoleMask marks an employee, the bit Hire sets; people with other roles only
			// are left out.
			return Data.ListItems(connection, "SELECT ID, ListAs FROM People WHERE (RoleMask & 1) <> 0 AND ActiveEmployee = @Active ORDER BY ListAs", "@Active", active);
		}

		public static ListItem[] List(SqlConnection connection, ListEmployeesEvenWhenInactiveEnum option)
		{
			// @All is true only for EvenWhenInactive, so the default lists active employees alone.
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
			// Lists people who manage at least one active employee; the managers themselves need
			// not be active employees.
			return Data.ListItems(connection, "SELECT ID, ListAs FROM People WHERE ID IN (SELECT ManagerID FROM People WHERE (RoleMask & 1) <> 0 AND ActiveEmployee = 1) ORDER BY ListAs");
		}

		public static ListItem[] ListInManager(SqlConnection connection, int managerID, bool active)
		{
			return Data.ListItems(connection, "SELECT ID, ListAs FROM People WHERE (RoleMask & 1) <> 0 AND ActiveEmployee = @Active AND ManagerID = @ID ORDER BY ListAs", "@Active", active, "@ID", managerID);
		}

		public static EmployeeOrgSelect SelectOrg(SqlConnection connection, int personID)
		{
			EmployeeOrgSelect oOrg = new EmployeeOrgSelect();
			PeopleFields.Read(connection, personID, oOrg);
			// Sorting by date then ID descending makes a later entry on the same day win; with no
			// history the status fields keep their defaults.
			DataTable oLast = Data.Table(connection, "SELECT h.StatusID, s.Name FROM EmployeeStatusHistory h INNER JOIN EmploymentStatuses s ON s.ID = h.StatusID WHERE h.PersonID = @ID ORDER BY h.Date DESC, h.ID DESC", "@ID", personID);
			if (oLast.Rows.Count > 0)
			{
				oOrg.LastStatusID.ID = Convert.ToInt32(oLast.Rows[0][0]);
				oOrg.Status = Convert.ToString(oLast.Rows[0][1]);
			}
			// The latest position is chosen the same way as the latest status.
			oLast = Data.Table(connection, "SELECT p.PositionID, j.Name FROM EmployeePositions p INNER JOIN Positions j ON j.ID = p.PositionID WHERE p.PersonID = @ID ORDER BY p.Date DESC, p.ID DESC", "@ID", personID);
			if (oLast.Rows.Count > 0)
			{
				oOrg.LastPositionID.ID = Convert.ToInt32(oLast.Rows[0][0]);
				oOrg.LastPosition = Convert.ToString(oLast.Rows[0][1]);
			}
			return oOrg;
		}

		public static EmployeeAccount SelectAccount(SqlConnection connection, int personID)
		{
			EmployeeAccount oAccount = new EmployeeAccount();
			PeopleFields.Read(connection, personID, oAccount);
			return oAccount;
		}

		public static EmployeeReviewInfoSelect SelectReview(SqlConnection connection, int personID)
		{
			EmployeeReviewInfoSelect oReview = new EmployeeReviewInfoSelect();
			PeopleFields.Read(connection, personID, oReview);
			return oReview;
		}

		public static EmployeeTermination SelectTermination(SqlConnection connection, int personID)
		{
			EmployeeTermination oTermination = new EmployeeTermination();
			// Reason and rehire are read with two separate queries on the same People row.
			oTermination.Reason = Convert.ToString(Data.Scalar(connection, "SELECT TerminationReason FROM People WHERE ID = @ID", "@ID", personID));
			oTermination.Rehire = Convert.ToBoolean(Data.Scalar(connection, "SELECT Rehire FROM People WHERE ID = @ID", "@ID", personID));
			return oTermination;
		}

		public static EmployeePayStepSelect SelectPayStep(SqlConnection connection, int personID)
		{
			EmployeePayStepSelect oPay = new EmployeePayStepSelect();
			PeopleFields.Read(connection, personID, oPay);
			return oPay;
		}

		/// <summary>
		/// True when the employee's latest status is one that ends employment.
		/// </summary>
		public static bool IsTerminated(SqlConnection connection, int personID)
		{
			// Only the latest status counts; an employee with no status history is not terminated.
			DataTable oLast = Data.Table(connection, "SELECT s.Active FROM EmployeeStatusHistory h INNER JOIN EmploymentStatuses s ON s.ID = h.StatusID WHERE h.PersonID = @ID ORDER BY h.Date DESC, h.ID DESC", "@ID", personID);
			return oLast.Rows.Count > 0 && !Convert.ToBoolean(oLast.Rows[0][0]);
		}

		/// <summary>
		/// The statuses that keep (active true) or end (false) employment.
		/// </summary>
		public static ListItem[] ListStatuses(SqlConnection connection, bool active)
		{
			// Ordered by ID, so the first status listed as ending employment is the one Terminate
			// records.
			return Data.ListItems(connection, "SELECT ID, Name FROM EmploymentStatuses WHERE Active = @Active ORDER BY ID", "@Active", active);
		}

		/// <summary>
		/// Makes the person a hired, active employee from the date in the department, with a
		/// status row and a position row.
		/// </summary>
		public static void Hire(SqlTransaction transaction, int personID, DateTime date, int statusID, int departmentID, int positionID, decimal pay, int periodID)
		{
			// OR keeps the person's other role bits; seniority begins on the hire date and both
			// history rows carry that date and the note "Hired".
			Data.Execute(transaction, "UPDATE People SET RoleMask = RoleMask | 1, Hired = 1, ActiveEmployee = 1, SeniorityBegins = @Date, DepartmentID = @DepartmentID WHERE ID = @ID",
				"@Date", date, "@DepartmentID", departmentID, "@ID", personID);
			AddStatus(transaction, personID, date, statusID, "Hired");
			AddPosition(transaction, personID, date, positionID, pay, periodID, "Hired");
		}

		/// <summary>
		/// Ends the employment on the date: the reason and rehire flag, inactive, and a status row
		/// with the first status that ends employment.
		/// </summary>
		public static void Terminate(SqlTransaction transaction, int personID, DateTime date, string reason, bool rehire)
		{
			Data.Execute(transaction, "UPDATE People SET ActiveEmployee = 0, TerminationReason = @Reason, Rehire = @Rehire WHERE ID = @ID",
				"@Reason", reason, "@Rehire", rehire, "@ID", personID);
			// The lowest-ID status that ends employment is used, and the reason doubles as the
			// status row's note.
			int nStatusID = Convert.ToInt32(Data.Scalar(transaction, "SELECT MIN(ID) FROM EmploymentStatuses WHERE Active = 0"));
			AddStatus(transaction, personID, date, nStatusID, reason);
		}

		public static void AddStatus(SqlTransaction transaction, int personID, DateTime date, int statusID, string note)
		{
			// Appends a history row; SelectOrg and IsTerminated read the latest one by date, then
			// ID.
			Data.Execute(transaction, "INSERT INTO EmployeeStatusHistory (PersonID, Date, StatusID, Note) VALUES (@ID, @Date, @StatusID, @Note)",
				"@ID", personID, "@Date", date, "@StatusID", statusID, "@Note", note);
		}

		public static void AddPosition(SqlTransaction transaction, int personID, DateTime date, int positionID, decimal pay, int periodID, string note)
		{
			// Appends a position row with its pay and pay period; the latest by date, then ID, is
			// the current position.
			Data.Execute(transaction, "INSERT INTO EmployeePositions (PersonID, Date, PositionID, Pay, PeriodID, Note) VALUES (@ID, @Date, @PositionID, @Pay, @PeriodID, @Note)",
				"@ID", personID, "@Date", date, "@PositionID", positionID, "@Pay", pay, "@PeriodID", periodID, "@Note", note);
		}
	}
}
