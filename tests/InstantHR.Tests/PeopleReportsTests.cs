/*
 * Runs each report through the real main window against a fresh data folder and checks the text of
 * the rows it produces. Report is the shared driver: it seeds the database from inside the running
 * program, lets the caller open a report, then turns the resulting DataTable into lines of text,
 * or passes back the caption of the message shown in its place. Fill sets the report filter's
 * controls from a compact control=value string before the report runs. The tests only check that
 * the expected text occurs somewhere in the output, so extra rows or columns do not fail them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ApexBaseCtls;
using ApexReports;
using Xunit;

namespace InstantHR.Tests
{
	/// <summary>
	/// Every test starts from a new data folder, so the seeded IDs are predictable: each lookup
	/// list gets ID 1 and the two employees get IDs 1 and 2, which the seeds and filters refer to.
	/// </summary>
	public class PeopleReportsTests
	{
		/// <summary>
		/// An entry in each lookup list the reports name, and the employees Ann Baker (ID 1) and
		/// Carl Dunn (ID 2).
		/// </summary>
		private const string People = "INSERT INTO Positions (Name) VALUES ('Clerk'); INSERT INTO Certifications (Name) VALUES ('CPA'); INSERT INTO Skills (Name) VALUES ('Welding');"
			+ "INSERT INTO Tests (Name) VALUES ('Typing'); INSERT INTO Trainings (Name) VALUES ('Safety'); INSERT INTO Unions (Name) VALUES ('Teamsters');"
			+ "INSERT INTO ChecklistExitItems (Name) VALUES ('Keys returned'); INSERT INTO SuccessionStages (Name) VALUES ('Ready'); INSERT INTO JobCategories (Name) VALUES ('Professionals');"
			+ "INSERT INTO People (FirstName, LastName, ListAs, RoleMask, ActiveEmployee, Hired) VALUES ('Ann', 'Baker', 'Baker, Ann', 1, 1, 1), ('Carl', 'Dunn', 'Dunn, Carl', 1, 1, 1);";

		/// <summary>
		/// Starts the program on People and the seed (@D the date given), runs the report, and
		/// returns its rows, a line each of the cells joined by |, or the caption of the message
		/// shown instead.
		/// </summary>
		private static string Report(string seed, DateTime date, Func<frmMain, object> report)
		{
			// A new data folder is made before the program starts, so rows from earlier tests
			// never reach this report.
			Ui.NewDataFolder();
			object oShown = null;
			// The seeding and the report both run inside the callback, while the main window
			// exists; oShown carries the result out to be formatted after StartMain returns.
			Ui.StartMain(delegate(frmMain oMain)
			{
				// People is always inserted first, so the seed can point at its rows. With 15
				// March 2020, each @D becomes '2020-03-15 00:00:00' including the quotes, because
				// the escaped \' in the format string adds a literal quote on each side.
				Ui.Sql(People + seed.Replace("@D", date.ToString("\\'yyyy-MM-dd HH:mm:ss\\'")));
				oShown = report(oMain);
			});
			// Anything other than a DataTable counts as a message caption, such as "Empty Report".
			// A null result comes back as null.
			if (!(oShown is DataTable))
			{
				// This value is what EmptyReportSaysSoAndShowsNoViewer and the anniversary tests
				// compare against.
				return (string) oShown;
			}
			string tLines = "";
			foreach (DataRow oRow in ((DataTable) oShown).Rows)
			{
				// Convert.ToString turns a DBNull cell into an empty string, so empty cells show
				// as nothing between two bars. For example, the Holidays row has an empty first
				// cell and gives "|Spring Day".
				tLines += string.Join("|", Array.ConvertAll(oRow.ItemArray, Convert.ToString)) + "\n";
			}
			return tLines;
		}

		/// <summary>
		/// Each report: after the seed (@D 15 March 2020) and
		/// the filter set as fill says (control=value;...), its rows, a line each of the cells
		/// joined by |, hold the text expected.
		/// </summary>
		[Theory]
		[InlineData("Reports|Holidays...", "INSERT INTO Holidays (Name, Date) VALUES ('Spring Day', @D)", "nudYear=2020", "|Spring Day")]
		[InlineData("Reports|Employee Profile...", "INSERT INTO PersonSkills (PersonID, SkillID) VALUES (1, 1)", "cboPerson=1", "Skills||Welding|")]
		[InlineData("Reports|Employee Detail|Communication regarding Employee...", "INSERT INTO EmployeeCommunications (PersonID, Date, Type, Subject) VALUES (1, @D, 'Letter', 'Raise')", "cboPerson=1;dtpFrom=2020-01-01", "|Letter|Raise|")]
		[InlineData("Reports|Employee Detail|Compensation History for Employee...", "INSERT INTO EmployeePositions (PersonID, Date, PositionID, Pay, PeriodID) VALUES (1, @D, 1, 10, 1)", "cboPerson=1;dtpFrom=2020-01-01", "|Clerk|")]
		[InlineData("Reports|Compensation|Compensation History for Employee...", "INSERT INTO EmployeePositions (PersonID, Date, PositionID, Pay, PeriodID) VALUES (1, @D, 1, 10, 1)", "cboPerson=1", "|Clerk|")]
		[InlineData("Reports|Employee Detail|Education and Certifications for Employee...", "INSERT INTO PersonCertifications (PersonID, CertificationID, Certified) VALUES (1, 1, @D)", "cboPerson=1", "|CPA|")]
		[InlineData("Reports|Employee Detail|Immigration Status for Employee...", "UPDATE People SET Visa = 'H-1B' WHERE ID = 1", "cboPerson=1", "|Visa|H-1B|")]
		[InlineData("Reports|Employee Detail|Skills for Employee...", "INSERT INTO PersonSkills (PersonID, SkillID) VALUES (1, 1)", "cboPerson=1", "|Welding|")]
		[InlineData("Reports|Employee Detail|Succession Planning for Employee...", "INSERT INTO EmployeeSuccessors (PersonID, SuccessorID, StageID) VALUES (1, 2, 1)", "cboPerson=1", "|Succeeded by|Dunn, Carl|Ready")]
		[InlineData("Reports|Employee Detail|Test Results for Employee...", "INSERT INTO PersonTests (PersonID, Date, TestID, Score) VALUES (1, @D, 1, '90')", "cboPerson=1", "|Typing|90|")]
		[InlineData("Reports|Employee Detail|Training for Employee...", "INSERT INTO PersonTrainings (PersonID, Date, TrainingID) VALUES (1, @D, 1)", "cboPerson=1", "|Safety|")]
		[InlineData("Reports|Employee Detail|Union Membership for Employee...", "INSERT INTO PersonUnions (PersonID, Joined, UnionID) VALUES (1, @D, 1)", "cboPerson=1", "|Teamsters|")]
		[InlineData("Reports|Employee Detail|Exit Checklist for Employee...", "INSERT INTO EmployeeChecklistExit (PersonID, ItemID, Done) VALUES (1, 1, 1)", "cboPerson=1", "|Keys returned|Done|")]
		[InlineData("Reports|Employment|Turnover Summary...", "UPDATE People SET SeniorityBegins = '2019-01-01 00:00:00' WHERE ID = 1;UPDATE People SET SeniorityBegins = @D WHERE ID = 2;"
			+ "INSERT INTO EmployeeStatusHistory (PersonID, Date, StatusID) VALUES (1, '2020-06-01 00:00:00', 4)", "dtpFrom=2020-01-01;dtpTo=2020-12-31", "start|1\nHired|1\nTerminated|1\nEmployees at the end|1\nTurnover rate|100.0%")]
		[InlineData("Reports|Employment|EEO-1...", "UPDATE People SET Male = 1 WHERE ID = 1;INSERT INTO EmployeePositions (PersonID, Date, PositionID) VALUES (1, @D, 1)", "cboPosition=1;cboCategory=1", "Professionals|(none)|1|0|1")]
		[InlineData("Reports|Employment|Succession Summary...", "INSERT INTO EmployeeSuccessors (PersonID, SuccessorID, StageID) VALUES (1, 2, 1)", "chkInitials=1", "Baker, Ann|1|CD")]
		[InlineData("Reports|Employment|Succession Itemization...", "INSERT INTO EmployeeSuccessors (PersonID, SuccessorID, StageID) VALUES (1, 2, 1)", "", "Baker, Ann|Dunn, Carl|Ready|")]
		[InlineData("Reports|Employment|Count of Active Employees under Each Manager...", "UPDATE People SET ManagerID = 2 WHERE ID = 1", "", "Dunn, Carl|1")]
		[InlineData("Reports|Employment|Count of Active Employees in Each Department...", "INSERT INTO Departments (Name) VALUES ('Sales');UPDATE People SET DepartmentID = 1 WHERE ID = 1", "", "Sales|1")]
		[InlineData("Reports|Employment|Count of Active Employees in Each Division...", "", "", "(none)|2")]
		[InlineData("Reports|Employment|Count of Active Employees at Each Location...", "INSERT INTO Locations (Name) VALUES ('Boston');UPDATE People SET LocationID = 1", "", "Boston|2")]
		[InlineData("Reports|Compensation|Compensation for Employees...", "INSERT INTO EmployeePositions (PersonID, Date, PositionID, Pay, PeriodID) VALUES (1, @D, 1, 10, 1)", "", "Baker, Ann||Clerk|10")]
		[InlineData("Reports|Certifications|Certifications Held by Each Employee...", "INSERT INTO PersonCertifications (PersonID, CertificationID) VALUES (1, 1)", "", "Baker, Ann|CPA|")]
		[InlineData("Reports|Certifications|List of Employees with Selected Certification...", "INSERT INTO PersonCertifications (PersonID, CertificationID) VALUES (1, 1)", "cboCertification=1", "Baker, Ann|")]
		[InlineData("Reports|Certifications|Certifications Expired/Nearly Expired...", "INSERT INTO PersonCertifications (PersonID, CertificationID, Expires) VALUES (1, 1, @D)", "", "|Expired")]
		[InlineData("Reports|Birthdays|Birthday Calendar, One Month...", "UPDATE People SET DOB = @D WHERE ID = 1", "cboMonth=3;nudYear=2025", "15|Saturday|Baker, Ann")]
		[InlineData("Reports|Birthdays|List of Birthdays...", "UPDATE People SET DOB = @D WHERE ID = 1", "cboMonth=3;nudYear=2025", "|Baker, Ann|5")]
		[InlineData("Reports|Seniority Anniversaries|Seniority Anniversary Calendar, One Month...", "UPDATE People SET SeniorityBegins = @D WHERE ID = 1", "cboMonth=3;nudYear=2025", "15|Saturday|Baker, Ann")]
		[InlineData("Reports|Seniority Anniversaries|List of Seniority Anniversaries...", "UPDATE People SET SeniorityBegins = @D WHERE ID = 1", "cboMonth=3;nudYear=2025", "|Baker, Ann|5")]
		[InlineData("Reports|Scheduled Performance Reviews|Calendar of Scheduled Performance Reviews, One Month...", "UPDATE People SET NextPerformanceReview = @D WHERE ID = 1", "cboMonth=3;nudYear=2020", "15|Sunday|Baker, Ann")]
		[InlineData("Reports|Scheduled Performance Reviews|List of Scheduled Performance Reviews...", "UPDATE People SET NextPerformanceReview = @D WHERE ID = 1", "dtpFrom=2020-03-01;dtpTo=2020-03-31", "|Baker, Ann||")]
		[InlineData("Reports|Immigration...", "UPDATE People SET Passport = 'X123' WHERE ID = 1", "", "Passport|Baker, Ann|X123|")]
		public void ReportShowsTheRowsItsFilterSelects(string menuPath, string seed, string fill, string expected)
		{
			// The seed date is fixed at 15 March 2020, so dates in the expected text are stable.
			// In 2025 that day is a Saturday and lies 5 years after the seeded DOB, which gives
			// "15|Saturday|Baker, Ann" and "|Baker, Ann|5".
			Assert.Contains(expected, Report(seed, new DateTime(2020, 3, 15), delegate(frmMain oMain)
			{
				// The filter callback runs on the filter window before the report is produced. An
				// empty fill string leaves the filter at its defaults.
				return Ui.Preview(oMain, menuPath, delegate(frmReportFilter oFilter) { Fill(oFilter, fill); });
			}));
		}

		/// <summary>
		/// Sets the filter's fields by name: control=value, separated by ;.
		/// </summary>
		private static void Fill(frmReportFilter oFilter, string fill)
		{
			// Empty pieces are dropped, so "" sets nothing and a trailing ';' does no harm.
			foreach (string tPair in fill.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
			{
				// The control is looked up by name on the filter window, so the name on the left
				// of '=' must match a control on that filter.
				Control oControl = Ui.Find<Control>(oFilter, tPair.Split('=')[0]);
				// Only the text between the first and second '=' is used. A pair with no '='
				// throws here.
				string tValue = tPair.Split('=')[1];
				// Combos take the ID of the list entry, NumericUpDowns an integer and date pickers
				// a parsed date. Any other control is cast to CheckBox and ticked only by "1", so
				// a control of another kind throws InvalidCastException.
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
		[InlineData("tpGeneral", "btnPrintProfile", "INSERT INTO PersonSkills (PersonID, SkillID) VALUES (1, 1)", "Skills||Welding|")]
		[InlineData("tpCommunication", "btnPrintCommunications", "INSERT INTO EmployeeCommunications (PersonID, Date, Type, Subject) VALUES (1, @D, 'Letter', 'Raise')", "|Letter|Raise|")]
		[InlineData("tpPreemployment", "btnPrintExitChecklists", "INSERT INTO EmployeeChecklistExit (PersonID, ItemID, Done) VALUES (1, 1, 0)", "|Keys returned|Not done|")]
		public void PersonWindowPrintsItsPerson(string page, string button, string seed, string expected)
		{
			// The seed date is today's date, because these reports are reached from the person
			// window rather than through a filter the test sets.
			Assert.Contains(expected, Report(seed, DateTime.Today, delegate(frmMain oMain)
			{
				frmPerson oPerson = PersonTests.Open(oMain, 1);
				PersonTests.Tab(oPerson, page);
				// The report is started by clicking the button on the already open window of
				// person 1. The empty filter callback leaves any filter as the button sets it up.
				return Ui.Preview(delegate { PersonTests.Click(oPerson, button); }, delegate(frmReportFilter oFilter) { });
			}));
		}

		[Fact]
		public void EmptyReportSaysSoAndShowsNoViewer()
		{
			// No seed and an untouched filter leave the Holidays report without rows, so Report
			// returns the message caption instead of table lines.
			Assert.Equal("Empty Report", Report("", DateTime.Today, delegate(frmMain oMain)
			{
				return Ui.Preview(oMain, "Reports|Holidays...", delegate(frmReportFilter oFilter) { });
			}));
		}

		/// <summary>
		/// An anniversary falls only in the years after the date: not in its own year nor before.
		/// </summary>
		[Theory]
		[InlineData("Seniority Anniversary Calendar, One Month...", "2020")]
		[InlineData("List of Seniority Anniversaries...", "2019")]
		public void AnniversaryIsNotShownUpToTheDatesOwnYear(string report, string year)
		{
			// Seniority begins on 15 March 2020. The calendar is asked about 2020 itself and the
			// list about 2019, and both must give the empty report message.
			Assert.Equal("Empty Report", Report("UPDATE People SET SeniorityBegins = @D WHERE ID = 1", new DateTime(2020, 3, 15), delegate(frmMain oMain)
			{
				return Ui.Preview(oMain, "Reports|Seniority Anniversaries|" + report, delegate(frmReportFilter oFilter) { Fill(oFilter, "cboMonth=3;nudYear=" + year); });
			}));
		}
	}
}
