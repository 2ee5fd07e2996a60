using System;
using System.Data;
using System.Windows.Forms;
using ApexBaseCtls;
using ApexBOs;
using ApexReports;
using Xunit;

namespace InstantHR.Tests
{
	/// <summary>
	/// The leave, FMLA and attendance reports, on Ann Baker's leave entered through the leave BOs.
	/// </summary>
	public class LeaveReportsTests
	{
		/// <summary>
		/// The second Monday of this year, a work day in the filters' default period.
		/// </summary>
		private static DateTime Monday
		{
			get
			{
				DateTime dtDay = new DateTime(DateTime.Today.Year, 1, 8);
				return dtDay.AddDays((8 - (int) dtDay.DayOfWeek) % 7);
			}
		}

		/// <summary>
		/// Ann Baker (ID 2; Carl Dunn, ID 1, her manager) in Sales, Day shift, Main location, East
		/// division, a Clerk, with Vacation on Monday and Tuesday for a trip (16 hours), FMLA for
		/// a birth on Wednesday (8 hours) and 15 minutes late on Monday; returns her ID.
		/// </summary>
		private static int SeedLeave(frmMain oMain)
		{
			Ui.Sql("INSERT INTO People (FirstName, LastName, ListAs, RoleMask, ActiveEmployee) VALUES ('Carl', 'Dunn', 'Dunn, Carl', 1, 1);"
				+ "INSERT INTO Departments (Name) VALUES ('Sales'); INSERT INTO Shifts (Name) VALUES ('Day'); INSERT INTO Locations (Name) VALUES ('Main'); INSERT INTO Divisions (Name) VALUES ('East');"
				+ "INSERT INTO Positions (Name) VALUES ('Clerk');"
				+ "INSERT INTO People (FirstName, LastName, ListAs, RoleMask, ActiveEmployee, ManagerID, DepartmentID, ShiftID, LocationID, DivisionID) VALUES ('Ann', 'Baker', 'Baker, Ann', 1, 1, 1, 1, 1, 1, 1);"
				+ "INSERT INTO EmployeePositions (PersonID, Date, PositionID) VALUES (2, '2000-01-01', 1)");
			oMain.Connection.Open();
			try
			{
				EmployeeLeave.InsertLeave(oMain.Connection, 2, 1, Monday, Monday.AddDays(1), 16, "Trip");
				EmployeeLeave.InsertFMLA(oMain.Connection, 2, 1, Monday.AddDays(2), Monday.AddDays(2), 8, "");
				EmployeeLeave.InsertTardy(oMain.Connection, 2, Monday, 15, "");
			}
			finally
			{
				oMain.Connection.Close();
			}
			return 2;
		}

		/// <summary>
		/// The values of a column of the rows a report shows (numbers without trailing zeros).
		/// </summary>
		private static string Values(object rows, string column)
		{
			Assert.IsType<DataTable>(rows);
			string tValues = "";
			foreach (DataRow oRow in ((DataTable) rows).Rows)
			{
				tValues += "|" + (oRow[column] is decimal || oRow[column] is double ? Convert.ToDecimal(oRow[column]).ToString("0.##") : oRow[column].ToString());
			}
			return tValues + "|";
		}

		/// <summary>
		/// Each report, with Ann picked where it asks for an employee, shows her entry (and the
		/// filter's default period, this year).
		/// </summary>
		[Theory]
		[InlineData("Leave and Tardiness|Leave Calendar...", "Employees", "Baker, Ann (Vacation)")]
		[InlineData("Leave and Tardiness|List of Scheduled Leave...", "Note", "Trip")]
		[InlineData("Leave and Tardiness|Used Leave Summary, Employee Vs Day/Week/Payroll/Month...", "Total", "24")]
		[InlineData("Leave and Tardiness|Attendance History for Employee...", "Hours", "0.25")]
		[InlineData("Employee Detail|Attendance History for Employee...", "Type", "Vacation")]
		[InlineData("Leave and Tardiness|Most Absent Employees...", "Total", "24")]
		[InlineData("Leave and Tardiness|Most Truant Employees...", "Minutes Late", "15")]
		[InlineData("Leave and Tardiness|Used Leave Summary, Employee Vs Type of Leave...", "Vacation", "16")]
		[InlineData("Leave and Tardiness|Used Leave Summary, Reason Vs Type of Leave...", "Reason", "Trip")]
		[InlineData("Leave and Tardiness|Used Leave Summary, Manager Vs Type of Leave...", "Manager", "Dunn, Carl")]
		[InlineData("Leave and Tardiness|Used Leave Summary, Department Vs Type of Leave...", "Department", "Sales")]
		[InlineData("Leave and Tardiness|Used Leave Summary, Shift Vs Type of Leave...", "Shift", "Day")]
		[InlineData("Leave and Tardiness|Used Leave Summary, Location Vs Type of Leave...", "Location", "Main")]
		[InlineData("Leave and Tardiness|Used Leave Summary, Weekday Vs Type of Leave...", "Weekday", "Monday")]
		[InlineData("Leave and Tardiness|Used Leave Summary, Division Vs Type of Leave...", "FMLA", "8")]
		[InlineData("FMLA|Top Users of FMLA...", "Hours", "8")]
		[InlineData("FMLA|FMLA History for Employee...", "Qualifying Event", "Birth or adoption of a child")]
		[InlineData("Employee Detail|FMLA History for Employee...", "Hours", "8")]
		[InlineData("FMLA|Summary of FMLA by Employee...", "Employee", "Baker, Ann")]
		[InlineData("FMLA|Summary of FMLA by Qualifying Event...", "Qualifying Event", "Birth or adoption of a child")]
		[InlineData("FMLA|Summary of FMLA by Manager...", "Manager", "Dunn, Carl")]
		[InlineData("FMLA|Summary of FMLA by Position...", "Position", "Clerk")]
		[InlineData("FMLA|Summary of FMLA by Department...", "Department", "Sales")]
		[InlineData("FMLA|Summary of FMLA by Shift...", "Shift", "Day")]
		[InlineData("FMLA|Summary of FMLA by Location...", "Location", "Main")]
		[InlineData("FMLA|Summary of FMLA by Division...", "Division", "East")]
		public void LeaveReportShowsTheEntry(string menuPath, string column, string value)
		{
			Ui.NewDataFolder();
			object oRows = null;
			Ui.StartMain(delegate(frmMain oMain)
			{
				int nPersonID = SeedLeave(oMain);
				oRows = Ui.Preview(oMain, "Reports|" + menuPath, delegate(frmReportFilter oFilter)
				{
					Ui.Find<ctlAxCombo>(oFilter, "cboPerson").SelectedInt = nPersonID;
					if (menuPath.Contains("Calendar"))
					{
						Ui.Find<ctlAxCombo>(oFilter, "cboMonth").SelectedInt = 1;
					}
				});
			});
			Assert.Contains("|" + value + "|", Values(oRows, column));
		}

		/// <summary>
		/// The person window's Print leave: the attendance history of the Leave tab's type, or,
		/// with FMLA chosen there, the FMLA history.
		/// </summary>
		[Theory]
		[InlineData("Vacation", "Type", "|Vacation|")]
		[InlineData("FMLA", "Qualifying Event", "|Birth or adoption of a child|")]
		public void PrintLeaveShowsTheTabsType(string type, string column, string values)
		{
			Ui.NewDataFolder();
			object oRows = null;
			Ui.StartMain(delegate(frmMain oMain)
			{
				frmPerson oPerson = PersonTests.Open(oMain, SeedLeave(oMain));
				Ui.Answer("No");
				PersonTests.Tab(oPerson, "tpLeave");
				Ui.Find<ctlAxCombo>(Ui.Find<Control>(oPerson, "ctlLeaveEmployee1"), "cboType").Text = type;
				oRows = Ui.Preview(delegate { PersonTests.Click(oPerson, "btnPrintLeave"); }, delegate(frmReportFilter oFilter) { });
			});
			Assert.Equal(values, Values(oRows, column));
		}

		/// <summary>
		/// A summary (its rows made in code) and a plain report find nothing in an empty period.
		/// </summary>
		[Theory]
		[InlineData("Leave and Tardiness|Used Leave Summary, Employee Vs Type of Leave...")]
		[InlineData("Leave and Tardiness|Leave Calendar...")]
		[InlineData("Leave and Tardiness|Attendance History for Employee...")]
		public void ReportOfAnEmptyPeriodSaysSo(string menuPath)
		{
			Ui.NewDataFolder();
			object oShown = null;
			Ui.StartMain(delegate(frmMain oMain)
			{
				SeedLeave(oMain);
				oShown = Ui.Preview(oMain, "Reports|" + menuPath, delegate(frmReportFilter oFilter)
				{
					Ui.Find<DateTimePicker>(oFilter, "dtpFrom").Value = Monday.AddYears(-1);
					Ui.Find<DateTimePicker>(oFilter, "dtpTo").Value = Monday.AddYears(-1);
					Ui.Find<NumericUpDown>(oFilter, "nudYear").Value = Monday.Year - 1;
				});
			});
			Assert.Equal("Empty Report", oShown);
		}
	}
}
