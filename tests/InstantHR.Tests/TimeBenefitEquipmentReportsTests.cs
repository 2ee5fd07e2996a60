using System;
using System.Data;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;
using ApexReports;
using Xunit;

namespace InstantHR.Tests
{
	/// <summary>
	/// The timecard, task, benefit and equipment reports, on two active employees, Ann Lee (ID 1,
	/// all entries today) and Bob Roe (ID 2, none).
	/// </summary>
	public class TimeBenefitEquipmentReportsTests
	{
		private static void Start(Action<frmMain> act)
		{
			Ui.NewDataFolder();
			Ui.StartMain(delegate(frmMain oMain)
			{
				Ui.Sql("INSERT INTO People (ID, FirstName, LastName, ListAs, FullName, RoleMask, ActiveEmployee) VALUES (1, 'Ann', 'Lee', 'Lee, Ann', 'Ann Lee', 1, 1), (2, 'Bob', 'Roe', 'Roe, Bob', 'Bob Roe', 1, 1)");
				var oConnection = oMain.Connection;
				Data.InTransaction(oConnection, oTransaction =>
				{
					Data.Execute(oTransaction, "INSERT INTO Timecards (PersonID, Date, TimeIn, TimeOut, Hours) VALUES (1, @D, @In, @Out, 8);"
						+ "INSERT INTO Equipment (Description, Value, PersonID, CheckedOut) VALUES ('Laptop', 900, 1, @D), ('Phone', 50, NULL, NULL);"
						+ "INSERT INTO EmployeeBenefits (PersonID, BenefitID, Enrolled, Started) VALUES (1, 1, 1, @D)", "@D", DateTime.Today, "@In", DateTime.Today.AddHours(9), "@Out", DateTime.Today.AddHours(17));
					Benefits.Insert(oTransaction, "Dental", "Acme", false, 12.5m, 30);
					Employees.AddPosition(oTransaction, 1, DateTime.Today, 0, 20, 1, "");
					Benefits.UpdateCOBRA(oTransaction, 1, true, "Termination", DateTime.Today, DateTime.Today, DateTime.Today.AddMonths(18));
				});
				oConnection.Open();
				Tasks.Insert(oConnection, "Call Ann", DateTime.Today, new NullableID(1), "Ann", false);
				oConnection.Close();
				act(oMain);
			});
		}

		/// <summary>
		/// The columns named in expected ("Column=value;...") of the first row, or the message
		/// shown in place of the report.
		/// </summary>
		private static string Shown(object rows, string expected)
		{
			if (!(rows is DataTable))
			{
				return (string) rows;
			}
			string tShown = "";
			foreach (string tPair in expected.Split(';'))
			{
				string tColumn = tPair.Split('=')[0];
				tShown += (tShown == "" ? "" : ";") + tColumn + "=" + Convert.ToString(((DataTable) rows).Rows[0][tColumn]);
			}
			return tShown;
		}

		/// <summary>
		/// Each report, from its menu item or the person window's Print button ("Person|tab|button",
		/// which lies on its tab page), its filter set to Ann or Bob: her entries, or the empty
		/// message for his none.
		/// </summary>
		[Theory]
		[InlineData("Reports|Timecards|Timecard Detail for Employee...", 1, "Date={today};Time In={09:00};Hours=8")]
		[InlineData("Reports|Timecards|Timecard Detail for Employee...", 2, "Empty Report")]
		[InlineData("Person|tpTimecards|btnPrintTimecards", 1, "Hours=8")]
		[InlineData("Reports|Timecards|Timecard Summary...", 1, "Employee=Lee, Ann;Days=1;Hours=8")]
		[InlineData("Reports|Timecards|Timecard Summary for Payroll...", 1, "Employee=Lee, Ann;Rate=$20.00;Per=Hour;Pay=$160.00")]
		[InlineData("Reports|Tasks and Reminders...", 1, "Subject=Call Ann;Employee=Lee, Ann;Status=Open")]
		[InlineData("Reports|Benefits|List of Participants in One Benefit...", 1, "Employee=Lee, Ann;Employee Cost=$12.50;Employer Cost=$30.00")]
		[InlineData("Reports|Benefits|Benefit Enrollment for One Employee...", 1, "Benefit=Dental;Provider=Acme")]
		[InlineData("Reports|Benefits|Benefit Enrollment for One Employee...", 2, "Empty Report")]
		[InlineData("Reports|Equipment...", 1, "Description=Laptop;Checked Out To=Lee, Ann")]
		[InlineData("Reports|Employee Detail|Equipment Checked Out by Employee...", 2, "Empty Report")]
		[InlineData("Person|tpEquipment|btnPrintCheckedOutEquipment", 1, "Description=Laptop")]
		[InlineData("Reports|Benefits|List of Benefits...", 1, "Benefit=Dental;Employee Cost=$12.50;Enrolled=1")]
		[InlineData("Reports|Benefits|COBRA Enrollment...", 1, "Employee=Lee, Ann;Qualifying Event=Termination")]
		public void ReportShowsTheEntriesOrSaysEmpty(string path, int personID, string expected)
		{
			object oRows = null;
			Start(delegate(frmMain oMain)
			{
				Action<frmReportFilter> fnFill = delegate(frmReportFilter oFilter) { Ui.Find<ctlAxCombo>(oFilter, "cboPerson").SelectedInt = personID; };
				if (path.StartsWith("Person|"))
				{
					frmPerson oPerson = PersonTests.Open(oMain, personID);
					PersonTests.Tab(oPerson, path.Split('|')[1]);
					Assert.InRange(Ui.Find<Button>(oPerson, path.Split('|')[2]).Right, 0, Ui.Find<TabPage>(oPerson, path.Split('|')[1]).ClientSize.Width);
					oRows = Ui.Preview(delegate { PersonTests.Click(oPerson, path.Split('|')[2]); }, fnFill);
					PersonTests.Click(oPerson, "btnClose");
				}
				else
				{
					oRows = Ui.Preview(oMain, path, fnFill);
				}
			});
			expected = expected.Replace("{today}", DateTime.Today.ToShortDateString()).Replace("{09:00}", DateTime.Today.AddHours(9).ToShortTimeString());
			Assert.Equal(expected, Shown(oRows, expected));
		}

		/// <summary>
		/// List of Benefits opens its viewer even with no benefits (the main window does not ask
		/// first); Mono's grid failed on the empty table as the viewer took the focus.
		/// </summary>
		[Fact]
		public void ListOfBenefitsWithNoBenefitsOpensAnEmptyViewer()
		{
			int nRows = -1;
			bool fError = false;
			Ui.NewDataFolder();
			Ui.StartMain(delegate(frmMain oMain)
			{
				Timer oCloseErrors = new Timer();
				oCloseErrors.Tick += delegate
				{
					foreach (Form oForm in new System.Collections.ArrayList(Application.OpenForms))
					{
						fError |= oForm is frmError;
						if (oForm is frmError) oForm.Close();
					}
				};
				oCloseErrors.Start();
				Ui.Menu(oMain, "Reports", "Benefits", "List of Benefits...").PerformClick();
				oCloseErrors.Stop();
				nRows = ((frmReportViewer) oMain.ActiveMdiChild).Rows.Rows.Count;
			});
			Assert.False(fError);
			Assert.Equal(0, nRows);
		}
	}
}
