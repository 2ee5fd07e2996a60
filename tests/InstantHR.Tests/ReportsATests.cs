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
		/// Each report: after the seed (@P is Ann Baker, ID 1, @Q Carl Dunn, @D 15 March 2020) and
		/// the filter set as fill says (control=value;...), its rows, a line each of the cells
		/// joined by |, hold the text expected.
		/// </summary>
		[Theory]
		[InlineData("Reports|Holidays...", "INSERT INTO Holidays (Name, Date) VALUES ('Spring Day', @D)", "nudYear=2020", "|Spring Day")]
		[InlineData("Reports|Employee Profile...", "INSERT INTO PersonSkills (PersonID, SkillID) VALUES (@P, 1)", "cboPerson=1", "Skills||Welding|")]
		[InlineData("Reports|Employee Detail|Communication regarding Employee...", "INSERT INTO EmployeeCommunications (PersonID, Date, Type, Subject) VALUES (@P, @D, 'Letter', 'Raise')", "cboPerson=1;dtpFrom=2020-01-01", "|Letter|Raise|")]
		[InlineData("Reports|Employee Detail|Compensation History for Employee...", "INSERT INTO EmployeePositions (PersonID, Date, PositionID, Pay, PeriodID) VALUES (@P, @D, 1, 10, 1)", "cboPerson=1;dtpFrom=2020-01-01", "|Clerk|")]
		[InlineData("Reports|Compensation|Compensation History for Employee...", "INSERT INTO EmployeePositions (PersonID, Date, PositionID, Pay, PeriodID) VALUES (@P, @D, 1, 10, 1)", "cboPerson=1", "|Clerk|")]
		[InlineData("Reports|Employee Detail|Education and Certifications for Employee...", "INSERT INTO PersonCertifications (PersonID, CertificationID, Certified) VALUES (@P, 1, @D)", "cboPerson=1", "|CPA|")]
		[InlineData("Reports|Employee Detail|Immigration Status for Employee...", "UPDATE People SET Visa = 'H-1B' WHERE ID = @P", "cboPerson=1", "|Visa|H-1B|")]
		[InlineData("Reports|Employee Detail|Skills for Employee...", "INSERT INTO PersonSkills (PersonID, SkillID) VALUES (@P, 1)", "cboPerson=1", "|Welding|")]
		[InlineData("Reports|Employee Detail|Succession Planning for Employee...", "INSERT INTO EmployeeSuccessors (PersonID, SuccessorID, StageID) VALUES (@P, @Q, 1)", "cboPerson=1", "|Succeeded by|Dunn, Carl|Ready")]
		[InlineData("Reports|Employee Detail|Test Results for Employee...", "INSERT INTO PersonTests (PersonID, Date, TestID, Score) VALUES (@P, @D, 1, '90')", "cboPerson=1", "|Typing|90|")]
		[InlineData("Reports|Employee Detail|Training for Employee...", "INSERT INTO PersonTrainings (PersonID, Date, TrainingID) VALUES (@P, @D, 1)", "cboPerson=1", "|Safety|")]
		[InlineData("Reports|Employee Detail|Union Membership for Employee...", "INSERT INTO PersonUnions (PersonID, Joined, UnionID) VALUES (@P, @D, 1)", "cboPerson=1", "|Teamsters|")]
		[InlineData("Reports|Employee Detail|Exit Checklist for Employee...", "INSERT INTO EmployeeChecklistExit (PersonID, ItemID, Done) VALUES (@P, 1, 1)", "cboPerson=1", "|Keys returned|Done|")]
		[InlineData("Reports|Employment|Turnover Summary...", "UPDATE People SET SeniorityBegins = @D", "dtpFrom=2020-01-01;dtpTo=2020-12-31", "Hired|2")]
		[InlineData("Reports|Employment|EEO-1...", "UPDATE People SET Male = 1 WHERE ID = @P;INSERT INTO EmployeePositions (PersonID, Date, PositionID) VALUES (@P, @D, 1)", "cboPosition=1;cboCategory=1", "Professionals|(none)|1|0|1")]
		[InlineData("Reports|Employment|Succession Summary...", "INSERT INTO EmployeeSuccessors (PersonID, SuccessorID, StageID) VALUES (@P, @Q, 1)", "chkInitials=1", "Baker, Ann|1|CD")]
		[InlineData("Reports|Employment|Succession Itemization...", "INSERT INTO EmployeeSuccessors (PersonID, SuccessorID, StageID) VALUES (@P, @Q, 1)", "", "Baker, Ann|Dunn, Carl|Ready|")]
		[InlineData("Reports|Employment|Count of Active Employees under Each Manager...", "UPDATE People SET ManagerID = @Q WHERE ID = @P", "", "Dunn, Carl|1")]
		[InlineData("Reports|Employment|Count of Active Employees in Each Department...", "INSERT INTO Departments (Name) VALUES ('Sales');UPDATE People SET DepartmentID = 1 WHERE ID = @P", "", "Sales|1")]
		[InlineData("Reports|Employment|Count of Active Employees in Each Division...", "", "", "(none)|2")]
		[InlineData("Reports|Employment|Count of Active Employees at Each Location...", "INSERT INTO Locations (Name) VALUES ('Boston');UPDATE People SET LocationID = 1", "", "Boston|2")]
		[InlineData("Reports|Compensation|Compensation for Employees...", "INSERT INTO EmployeePositions (PersonID, Date, PositionID, Pay, PeriodID) VALUES (@P, @D, 1, 10, 1)", "", "Baker, Ann||Clerk|10")]
		[InlineData("Reports|Certifications|Certifications Held by Each Employee...", "INSERT INTO PersonCertifications (PersonID, CertificationID) VALUES (@P, 1)", "", "Baker, Ann|CPA|")]
		[InlineData("Reports|Certifications|List of Employees with Selected Certification...", "INSERT INTO PersonCertifications (PersonID, CertificationID) VALUES (@P, 1)", "cboCertification=1", "Baker, Ann|")]
		[InlineData("Reports|Certifications|Certifications Expired/Nearly Expired...", "INSERT INTO PersonCertifications (PersonID, CertificationID, Expires) VALUES (@P, 1, @D)", "", "|Expired")]
		[InlineData("Reports|Birthdays|Birthday Calendar, One Month...", "UPDATE People SET DOB = @D WHERE ID = @P", "cboMonth=3;nudYear=2025", "15|Saturday|Baker, Ann")]
		[InlineData("Reports|Birthdays|List of Birthdays...", "UPDATE People SET DOB = @D WHERE ID = @P", "cboMonth=3;nudYear=2025", "|Baker, Ann|5")]
		[InlineData("Reports|Seniority Anniversaries|Seniority Anniversary Calendar, One Month...", "UPDATE People SET SeniorityBegins = @D WHERE ID = @P", "cboMonth=3;nudYear=2025", "15|Saturday|Baker, Ann")]
		[InlineData("Reports|Seniority Anniversaries|List of Seniority Anniversaries...", "UPDATE People SET SeniorityBegins = @D WHERE ID = @P", "cboMonth=3;nudYear=2025", "|Baker, Ann|5")]
		[InlineData("Reports|Scheduled Performance Reviews|Calendar of Scheduled Performance Reviews, One Month...", "UPDATE People SET NextPerformanceReview = @D WHERE ID = @P", "cboMonth=3;nudYear=2020", "15|Sunday|Baker, Ann")]
		[InlineData("Reports|Scheduled Performance Reviews|List of Scheduled Performance Reviews...", "UPDATE People SET NextPerformanceReview = @D WHERE ID = @P", "dtpFrom=2020-03-01;dtpTo=2020-03-31", "|Baker, Ann||")]
		[InlineData("Reports|Immigration...", "UPDATE People SET Passport = 'X123' WHERE ID = @P", "", "Passport|Baker, Ann|X123|")]
		public void ReportShowsTheRowsItsFilterSelects(string menuPath, string seed, string fill, string expected)
		{
			Ui.NewDataFolder();
			object oRows = null;
			Ui.StartMain(delegate(frmMain oMain)
			{
				foreach (string tLookup in new string[] { "Positions|Clerk", "Certifications|CPA", "Skills|Welding", "Tests|Typing", "Trainings|Safety", "Unions|Teamsters", "ChecklistExitItems|Keys returned", "SuccessionStages|Ready", "JobCategories|Professionals" })
				{
					Sql(oMain, "INSERT INTO " + tLookup.Split('|')[0] + " (Name) VALUES (@N)", "@N", tLookup.Split('|')[1]);
				}
				int nPersonID = AddEmployee(oMain, "Ann", "Baker");
				int nOtherID = AddEmployee(oMain, "Carl", "Dunn");
				foreach (string tSql in seed.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
				{
					Sql(oMain, tSql, "@P", nPersonID, "@Q", nOtherID, "@D", new DateTime(2020, 3, 15));
				}
				oRows = Ui.Preview(oMain, menuPath, delegate(frmReportFilter oFilter) { Fill(oFilter, fill); });
			});
			Assert.Contains(expected, Lines((DataTable) oRows));
		}

		/// <summary>
		/// The rows, a line each of the cells joined by |.
		/// </summary>
		private static string Lines(DataTable rows)
		{
			string tLines = "";
			foreach (DataRow oRow in rows.Rows)
			{
				tLines += string.Join("|", Array.ConvertAll(oRow.ItemArray, Convert.ToString)) + "\n";
			}
			return tLines;
		}

		/// <summary>
		/// Sets the filter's fields by name: control=value, separated by ;.
		/// </summary>
		private static void Fill(frmReportFilter oFilter, string fill)
		{
			foreach (string tPair in fill.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				Control oControl = Ui.Find<Control>(oFilter, tPair.Split('=')[0]);
				string tValue = tPair.Split('=')[1];
				if (oControl is ctlAxCombo)
					((ctlAxCombo) oControl).SelectedInt = int.Parse(tValue);
				else if (oControl is NumericUpDown)
					((NumericUpDown) oControl).Value = int.Parse(tValue);
				else if (oControl is DateTimePicker)
					((DateTimePicker) oControl).Value = DateTime.Parse(tValue);
				else
					((CheckBox) oControl).Checked = tValue == "1";
			}
		}

		/// <summary>
		/// The person window's Print buttons report on its person, whose entry shows.
		/// </summary>
		[Theory]
		[InlineData("tpGeneral", "btnPrintProfile", "INSERT INTO PersonSkills (PersonID, SkillID) VALUES (@P, 1)", "Skills||Welding|")]
		[InlineData("tpCommunication", "btnPrintCommunications", "INSERT INTO EmployeeCommunications (PersonID, Date, Type, Subject) VALUES (@P, @D, 'Letter', 'Raise')", "|Letter|Raise|")]
		[InlineData("tpPreemployment", "btnPrintExitChecklists", "INSERT INTO EmployeeChecklistExit (PersonID, ItemID, Done) VALUES (@P, 1, 0)", "|Keys returned|Not done|")]
		public void PersonWindowPrintsItsPerson(string page, string button, string seed, string expected)
		{
			Ui.NewDataFolder();
			object oRows = null;
			Ui.StartMain(delegate(frmMain oMain)
			{
				Sql(oMain, "INSERT INTO Skills (Name) VALUES ('Welding')");
				Sql(oMain, "INSERT INTO ChecklistExitItems (Name) VALUES ('Keys returned')");
				AddEmployee(oMain, "Carl", "Dunn");
				int nPersonID = AddEmployee(oMain, "Ann", "Baker");
				Sql(oMain, seed, "@P", nPersonID, "@D", DateTime.Today);
				frmPerson oPerson = PersonTests.Open(oMain, nPersonID);
				PersonTests.Tab(oPerson, page);
				oRows = Ui.Preview(delegate { PersonTests.Click(oPerson, button); }, delegate(frmReportFilter oFilter) { });
			});
			Assert.Contains(expected, Lines((DataTable) oRows));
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
