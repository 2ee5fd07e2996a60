using System;
using System.Data;
using System.Data.SqlClient;
using ApexBaseClasses;

namespace ApexBOs
{
	/// <summary>
	/// Tasks, and the reminders that the company's settings turn on: the birthdays and the
	/// performance reviews of active employees that fall due within the company's reminder days.
	/// </summary>
	public class Tasks
	{
		/// <summary>
		/// Adds a task, assigned by the login connected.
		/// </summary>
		public static int Insert(SqlConnection connection, string subject, DateTime due, NullableID personID, string assignedTo, bool completed)
		{
			return Data.Insert(connection, "INSERT INTO Tasks (Subject, Due, PersonID, AssignedBy, AssignedTo, Completed) VALUES (@Subject, @Due, @PersonID, SUSER_SNAME(), @AssignedTo, @Completed)",
				"@Subject", subject, "@Due", due.Date, "@PersonID", personID, "@AssignedTo", assignedTo, "@Completed", completed ? 1 : 0);
		}

		public static void Complete(SqlConnection connection, int taskID)
		{
			Data.Execute(connection, "UPDATE Tasks SET Completed = 1 WHERE ID = @ID", "@ID", taskID);
		}

		/// <summary>
		/// The tasks of that status, about the person and assigned by that login (each null for
		/// any), by due date: ID, Due, Kind ('Task'), Subject, PersonID, Person, AssignedBy,
		/// AssignedTo, Completed.
		/// </summary>
		public static DataTable List(SqlConnection connection, TaskFilterStatusEnum status, NullableID personID, string assignedBy)
		{
			return Data.Table(connection, "SELECT t.ID, t.Due, 'Task' AS Kind, t.Subject, t.PersonID, p.ListAs AS Person, t.AssignedBy, t.AssignedTo, t.Completed" +
				" FROM Tasks t LEFT JOIN People p ON p.ID = t.PersonID WHERE (@All = 1 OR t.Completed = @Completed)" +
				" AND (@PersonID IS NULL OR t.PersonID = @PersonID) AND (@AssignedBy IS NULL OR t.AssignedBy = @AssignedBy) ORDER BY t.Due, t.ID",
				"@All", status == TaskFilterStatusEnum.All ? 1 : 0, "@Completed", status == TaskFilterStatusEnum.ClosedOnly ? 1 : 0, "@PersonID", personID, "@AssignedBy", assignedBy);
		}

		/// <summary>
		/// The logins that have assigned tasks.
		/// </summary>
		public static string[] ListAssigners(SqlConnection connection)
		{
			return Data.Strings(connection, "SELECT DISTINCT AssignedBy FROM Tasks WHERE AssignedBy IS NOT NULL ORDER BY AssignedBy");
		}

		/// <summary>
		/// When the company's reminders are on, the reminders about active employees (or the one
		/// person): each birthday from today to the last reminder day, and each performance review
		/// due by then (overdue ones too). Columns: Due, Kind ('Birthday' or 'Review'), Subject,
		/// PersonID, Person.
		/// </summary>
		public static DataTable ListReminders(SqlConnection connection, NullableID personID)
		{
			DataTable oReminders = new DataTable();
			oReminders.Columns.Add("Due", typeof(DateTime));
			oReminders.Columns.Add("Kind", typeof(string));
			oReminders.Columns.Add("Subject", typeof(string));
			oReminders.Columns.Add("PersonID", typeof(int));
			oReminders.Columns.Add("Person", typeof(string));
			CompanySettings oCompany = Company.Select(connection);
			if (!oCompany.Reminders)
			{
				return oReminders;
			}
			DateTime dtToday = DateTime.Today;
			DateTime dtLast = dtToday.AddDays(oCompany.ReminderDays);
			DataTable oPeople = Data.Table(connection, "SELECT ID, ListAs, DOB, NextPerformanceReview FROM People WHERE (RoleMask & 1) <> 0 AND ActiveEmployee = 1 AND (@PersonID IS NULL OR ID = @PersonID)",
				"@PersonID", personID);
			foreach (DataRow oPerson in oPeople.Rows)
			{
				if (!(oPerson["DOB"] is DBNull))
				{
					DateTime dtBorn = Convert.ToDateTime(oPerson["DOB"]).Date;
					DateTime dtBirthday = dtBorn.AddYears(dtToday.Year - dtBorn.Year);
					if (dtBirthday < dtToday)
					{
						dtBirthday = dtBorn.AddYears(dtToday.Year + 1 - dtBorn.Year);
					}
					if (dtBirthday <= dtLast)
					{
						oReminders.Rows.Add(new object[] {dtBirthday, "Birthday", "Birthday", oPerson["ID"], oPerson["ListAs"]});
					}
				}
				if (!(oPerson["NextPerformanceReview"] is DBNull) && Convert.ToDateTime(oPerson["NextPerformanceReview"]).Date <= dtLast)
				{
					oReminders.Rows.Add(new object[] {Convert.ToDateTime(oPerson["NextPerformanceReview"]).Date, "Review", "Performance review", oPerson["ID"], oPerson["ListAs"]});
				}
			}
			return oReminders;
		}
	}
}
