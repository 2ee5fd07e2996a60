using System;
using System.Data;
using System.Windows.Forms;
using ApexBaseCtls;
using ApexBOs;
using ApexReports;
using Xunit;

namespace InstantHR.Tests
{
	public class ReportsATests
	{
		/// <summary>
		/// Runs sql with its pairs of name and value on the program's connection.
		/// </summary>
		private static object Sql(frmMain oMain, string sql, params object[] args)
		{
			oMain.Connection.Open();
			try
			{
				return Data.Scalar(oMain.Connection, sql, args);
			}
			finally
			{
				oMain.Connection.Close();
			}
		}

		/// <summary>
		/// Adds an active employee; returns the ID.
		/// </summary>
		private static int AddEmployee(frmMain oMain, string first, string last)
		{
			Sql(oMain, "INSERT INTO People (FirstName, LastName, ListAs, RoleMask, ActiveEmployee, Hired) VALUES (@F, @L, @A, 1, 1, 1)", "@F", first, "@L", last, "@A", last + ", " + first);
			return Convert.ToInt32(Sql(oMain, "SELECT MAX(ID) FROM People"));
		}

		/// <summary>
		/// Each detail report of one employee: the row the seed adds for the employee @P (and
		/// @Q, another) shows under its item; the profile shows it under its section.
		/// </summary>
		[Theory]
		[InlineData("Reports|Employee Profile...", "INSERT INTO PersonSkills (PersonID, SkillID) VALUES (@P, 1)", "Skills Welding")]
		[InlineData("Reports|Employee Detail|Communication regarding Employee...", "INSERT INTO EmployeeCommunications (PersonID, Date, Type, Subject) VALUES (@P, @D, 'Letter', 'Raise')", "Letter")]
		[InlineData("Reports|Employee Detail|Compensation History for Employee...", "INSERT INTO EmployeePositions (PersonID, Date, PositionID, Pay, PeriodID) VALUES (@P, @D, 1, 10, 1)", "Clerk")]
		[InlineData("Reports|Compensation|Compensation History for Employee...", "INSERT INTO EmployeePositions (PersonID, Date, PositionID, Pay, PeriodID) VALUES (@P, @D, 1, 10, 1)", "Clerk")]
		[InlineData("Reports|Employee Detail|Education and Certifications for Employee...", "INSERT INTO PersonCertifications (PersonID, CertificationID, Certified) VALUES (@P, 1, @D)", "CPA")]
		[InlineData("Reports|Employee Detail|Immigration Status for Employee...", "UPDATE People SET Visa = 'H-1B' WHERE ID = @P", "Visa")]
		[InlineData("Reports|Employee Detail|Skills for Employee...", "INSERT INTO PersonSkills (PersonID, SkillID) VALUES (@P, 1)", "Welding")]
		[InlineData("Reports|Employee Detail|Succession Planning for Employee...", "INSERT INTO EmployeeSuccessors (PersonID, SuccessorID, StageID) VALUES (@P, @Q, 1)", "Succeeded by")]
		[InlineData("Reports|Employee Detail|Test Results for Employee...", "INSERT INTO PersonTests (PersonID, Date, TestID, Score) VALUES (@P, @D, 1, '90')", "Typing")]
		[InlineData("Reports|Employee Detail|Training for Employee...", "INSERT INTO PersonTrainings (PersonID, Date, TrainingID) VALUES (@P, @D, 1)", "Safety")]
		[InlineData("Reports|Employee Detail|Union Membership for Employee...", "INSERT INTO PersonUnions (PersonID, Joined, UnionID) VALUES (@P, @D, 1)", "Teamsters")]
		[InlineData("Reports|Employee Detail|Exit Checklist for Employee...", "INSERT INTO EmployeeChecklistExit (PersonID, ItemID, Done) VALUES (@P, 1, 1)", "Keys returned")]
		public void EmployeeDetailReportsShowTheEmployeesEntries(string menuPath, string seed, string item)
		{
			Ui.NewDataFolder();
			object oRows = null;
			Ui.StartMain(delegate(frmMain oMain)
			{
				foreach (string tLookup in new string[] { "Positions|Clerk", "Certifications|CPA", "Skills|Welding", "Tests|Typing", "Trainings|Safety", "Unions|Teamsters", "ChecklistExitItems|Keys returned", "SuccessionStages|Ready" })
				{
					Sql(oMain, "INSERT INTO " + tLookup.Split('|')[0] + " (Name) VALUES (@N)", "@N", tLookup.Split('|')[1]);
				}
				int nPersonID = AddEmployee(oMain, "Ann", "Baker");
				Sql(oMain, seed, "@P", nPersonID, "@Q", AddEmployee(oMain, "Carl", "Dunn"), "@D", DateTime.Today);
				oRows = Ui.Preview(oMain, menuPath, delegate(frmReportFilter oFilter) { Ui.Find<ctlAxCombo>(oFilter, "cboPerson").SelectedInt = nPersonID; });
			});
			DataRow oRow = ((DataTable) oRows).Rows[0];
			Assert.Equal(item, oRow.Table.Columns.Contains("Section") ? oRow["Section"] + " " + oRow["Item"] : oRow["Item"]);
		}

		[Fact]
		public void HolidaysReportListsTheYearsHolidays()
		{
			Ui.NewDataFolder();
			object oRows = null;
			Ui.StartMain(delegate(frmMain oMain)
			{
				Sql(oMain, "INSERT INTO Holidays (Name, Date) VALUES ('New Year', @D)", "@D", new DateTime(2025, 1, 1));
				oRows = Ui.Preview(oMain, "Reports|Holidays...", delegate(frmReportFilter oFilter) { Ui.Find<NumericUpDown>(oFilter, "nudYear").Value = 2025; });
			});
			Assert.Equal("New Year", ((DataTable) oRows).Rows[0]["Holiday"]);
		}

		[Fact]
		public void EmptyReportSaysSoAndShowsNoViewer()
		{
			Ui.NewDataFolder();
			object oShown = null;
			Ui.StartMain(delegate(frmMain oMain)
			{
				oShown = Ui.Preview(oMain, "Reports|Holidays...", delegate(frmReportFilter oFilter) { });
			});
			Assert.Equal("Empty Report", oShown);
		}
	}
}
