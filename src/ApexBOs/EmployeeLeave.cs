using System;
using System.Data;
using System.Data.SqlClient;
using ApexBaseClasses;

namespace ApexBOs
{
	/// <summary>
	/// Leave, FMLA and tardiness: what people take, what their accrual plans earn them from their
	/// seniority date, and the balances (earned less taken) by type of leave.
	/// </summary>
	public class EmployeeLeave
	{
		/// <summary>
		/// The FMLA entitlement of a year: twelve weeks of forty hours.
		/// </summary>
		public const decimal FMLAHoursPerYear = 480;

		/// <summary>
		/// The history's type filter for FMLA leave and for tardies; 0 is every kind, a leave
		/// type's ID that type only.
		/// </summary>
		public const int FMLAType = -1;
		public const int TardyType = -2;

		/// <summary>
		/// How many periods (Periods: 2 Day, 3 Week, 4 Two Weeks, 5 Half Month, 6 Month, 7 Year)
		/// have been completed from one date to another.
		/// </summary>
		public static int CompletedPeriods(int periodID, DateTime from, DateTime to)
		{
			if (to < from)
			{
				return 0;
			}
			int nDays = (int) (to.Date - from.Date).TotalDays;
			int nMonths = (to.Year - from.Year) * 12 + to.Month - from.Month - (to.Day < from.Day ? 1 : 0);
			switch (periodID)
			{
				case 2:
					return nDays;
				case 3:
					return nDays / 7;
				case 4:
					return nDays / 14;
				case 5:
					return 2 * nMonths + (from.AddMonths(nMonths).AddDays(15) <= to ? 1 : 0);
				case 6:
					return nMonths;
				case 7:
					return nMonths / 12;
			}
			return 0;
		}

		/// <summary>
		/// The work days from start to stop, both counted: weekdays that are not holidays.
		/// </summary>
		public static int WorkDays(SqlConnection connection, DateTime start, DateTime stop)
		{
			DataTable oHolidays = Data.Table(connection, "SELECT Date FROM Holidays WHERE Date >= @Start AND Date <= @Stop", "@Start", start.Date, "@Stop", stop.Date);
			int nDays = 0;
			for (DateTime dtDay = start.Date; dtDay <= stop.Date; dtDay = dtDay.AddDays(1))
			{
				if (dtDay.DayOfWeek != DayOfWeek.Saturday && dtDay.DayOfWeek != DayOfWeek.Sunday && oHolidays.Select("Date = #" + dtDay.ToString("MM/dd/yyyy") + "#").Length == 0)
				{
					nDays++;
				}
			}
			return nDays;
		}

		/// <summary>
		/// The periods an accrual plan may be given: per hour earns nothing without hours worked.
		/// </summary>
		public static ListItem[] AccrualPeriods(SqlConnection connection)
		{
			return Data.ListItems(connection, "SELECT ID, Name FROM Periods WHERE ID > 1 ORDER BY ID");
		}

		/// <summary>
		/// The person's seniority date from the database, or null when it is empty.
		/// </summary>
		public static object Seniority(SqlConnection connection, int personID)
		{
			object oDate = Data.Scalar(connection, "SELECT SeniorityBegins FROM People WHERE ID = @ID", "@ID", personID);
			return oDate is DBNull ? null : oDate;
		}

		/// <summary>
		/// One row a type of leave: TypeID, Type, Earned (by the person's plans from seniority to
		/// asOf, plus the adjustments to asOf), Taken (all leave of the type, scheduled leave
		/// included) and Balance, in hours. Without a seniority date the plans earn nothing.
		/// </summary>
		public static DataTable Balances(SqlConnection connection, int personID, object seniority, DateTime asOf)
		{
			DataTable oBalances = Data.Table(connection,
				"SELECT t.ID AS TypeID, t.Name AS Type, " +
				"(SELECT COALESCE(SUM(e.Hours), 0) FROM EmployeeLeaveEarned e WHERE e.PersonID = @ID AND e.TypeID = t.ID AND e.Date <= @AsOf) AS Adjusted, " +
				"(SELECT COALESCE(SUM(l.Hours), 0) FROM EmployeeLeave l WHERE l.PersonID = @ID AND l.TypeID = t.ID) AS TakenHours " +
				"FROM LeaveTypes t ORDER BY t.Name", "@ID", personID, "@AsOf", asOf);
			DataTable oPlans = Data.Table(connection, "SELECT p.TypeID, p.Hours, p.PeriodID FROM LeavePlans p INNER JOIN EmployeeLeavePlans ep ON ep.PlanID = p.ID WHERE ep.PersonID = @ID", "@ID", personID);
			oBalances.Columns.Add("Earned", typeof(decimal));
			oBalances.Columns.Add("Taken", typeof(decimal));
			oBalances.Columns.Add("Balance", typeof(decimal));
			foreach (DataRow oRow in oBalances.Rows)
			{
				decimal nEarned = Convert.ToDecimal(oRow["Adjusted"]);
				foreach (DataRow oPlan in oPlans.Rows)
				{
					if (seniority != null && Convert.ToInt32(oPlan["TypeID"]) == Convert.ToInt32(oRow["TypeID"]))
					{
						nEarned += Convert.ToDecimal(oPlan["Hours"]) * CompletedPeriods(Convert.ToInt32(oPlan["PeriodID"]), Convert.ToDateTime(seniority), asOf);
					}
				}
				oRow["Earned"] = nEarned;
				oRow["Taken"] = Convert.ToDecimal(oRow["TakenHours"]);
				oRow["Balance"] = nEarned - Convert.ToDecimal(oRow["TakenHours"]);
			}
			return oBalances;
		}

		/// <summary>
		/// The hours of a type of leave the person has left as of a date.
		/// </summary>
		public static decimal Available(SqlConnection connection, int personID, int typeID, DateTime asOf)
		{
			foreach (DataRow oRow in Balances(connection, personID, Seniority(connection, personID), asOf).Rows)
			{
				if (Convert.ToInt32(oRow["TypeID"]) == typeID)
				{
					return Convert.ToDecimal(oRow["Balance"]);
				}
			}
			return 0;
		}

		/// <summary>
		/// The FMLA hours the person takes in the calendar year.
		/// </summary>
		public static decimal FMLAUsed(SqlConnection connection, int personID, int year)
		{
			return Convert.ToDecimal(Data.Scalar(connection, "SELECT COALESCE(SUM(Hours), 0) FROM EmployeeFMLA WHERE PersonID = @ID AND Start >= @From AND Start < @To",
				"@ID", personID, "@From", new DateTime(year, 1, 1), "@To", new DateTime(year + 1, 1, 1)));
		}

		/// <summary>
		/// Leave, FMLA and tardies (and, with showEarned, earned adjustments) that start in the
		/// period, of one person or (a null person) of every one, by date: PersonID, Employee,
		/// Date, Until, Kind, Type, Hours, Note. typeID filters as FMLAType and TardyType say.
		/// PersonID is the entry's column, not People's key, which DataTable.Load would make the
		/// table's primary key (keeping one row a person).
		/// </summary>
		public static DataTable History(SqlConnection connection, NullableID personID, DateTime start, DateTime stop, int typeID, bool showEarned)
		{
			string tWhere = " WHERE x.PersonID = p.ID AND (@All = 1 OR p.ID = @ID) AND x.{0} >= @Start AND x.{0} <= @Stop";
			string tLeave = typeID == 0 || typeID > 0 ? "" : " AND 1 = 0";
			string tSql =
				"SELECT x.PersonID, p.ListAs AS Employee, x.Start AS Date, x.Stop AS Until, 'Leave' AS Kind, t.Name AS Type, x.Hours, x.Note FROM People p, EmployeeLeave x LEFT JOIN LeaveTypes t ON t.ID = x.TypeID" + string.Format(tWhere, "Start") + tLeave + (typeID > 0 ? " AND x.TypeID = @Type" : "") +
				" UNION ALL SELECT x.PersonID, p.ListAs, x.Start, x.Stop, 'FMLA', q.Name, x.Hours, x.Note FROM People p, EmployeeFMLA x LEFT JOIN QualifyingEvents q ON q.ID = x.EventID" + string.Format(tWhere, "Start") + (typeID == 0 || typeID == FMLAType ? "" : " AND 1 = 0") +
				" UNION ALL SELECT x.PersonID, p.ListAs, x.Date, NULL, 'Tardy', '', x.Minutes / 60.0, x.Note FROM People p, EmployeeTardies x" + string.Format(tWhere, "Date") + (typeID == 0 || typeID == TardyType ? "" : " AND 1 = 0") +
				" UNION ALL SELECT x.PersonID, p.ListAs, x.Date, NULL, 'Earned', t.Name, x.Hours, x.Note FROM People p, EmployeeLeaveEarned x LEFT JOIN LeaveTypes t ON t.ID = x.TypeID" + string.Format(tWhere, "Date") + tLeave + (typeID > 0 ? " AND x.TypeID = @Type" : "") + (showEarned ? "" : " AND 1 = 0") +
				" ORDER BY 3, 2";
			return Data.Table(connection, tSql, "@All", personID.IsNull ? 1 : 0, "@ID", personID, "@Start", start, "@Stop", stop, "@Type", typeID);
		}

		public static void InsertLeave(SqlConnection connection, int personID, int typeID, DateTime start, DateTime stop, decimal hours, string note)
		{
			Data.Execute(connection, "INSERT INTO EmployeeLeave (PersonID, TypeID, Start, Stop, Hours, Note) VALUES (@ID, @Type, @Start, @Stop, @Hours, @Note)",
				"@ID", personID, "@Type", typeID, "@Start", start, "@Stop", stop, "@Hours", hours, "@Note", note);
		}

		public static void InsertFMLA(SqlConnection connection, int personID, int eventID, DateTime start, DateTime stop, decimal hours, string note)
		{
			Data.Execute(connection, "INSERT INTO EmployeeFMLA (PersonID, EventID, Start, Stop, Hours, Note) VALUES (@ID, @Event, @Start, @Stop, @Hours, @Note)",
				"@ID", personID, "@Event", eventID, "@Start", start, "@Stop", stop, "@Hours", hours, "@Note", note);
		}

		public static void InsertTardy(SqlConnection connection, int personID, DateTime date, int minutes, string note)
		{
			Data.Execute(connection, "INSERT INTO EmployeeTardies (PersonID, Date, Minutes, Note) VALUES (@ID, @Date, @Minutes, @Note)",
				"@ID", personID, "@Date", date, "@Minutes", minutes, "@Note", note);
		}

		public static void InsertEarned(SqlConnection connection, int personID, int typeID, DateTime date, decimal hours, string note)
		{
			Data.Execute(connection, "INSERT INTO EmployeeLeaveEarned (PersonID, TypeID, Date, Hours, Note) VALUES (@ID, @Type, @Date, @Hours, @Note)",
				"@ID", personID, "@Type", typeID, "@Date", date, "@Hours", hours, "@Note", note);
		}
	}
}
