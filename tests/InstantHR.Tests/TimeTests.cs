/*
 * Drives timecard, task and reminder features through frmMain's menus, toolbar and person finder
 * against a freshly seeded data folder. Start seeds the two people and disposes any leftover
 * finder. Timecards goes through the finder to a person's Timecards tab and applies a period.
 * Hours and Items turn grid rows and task-list rows into short strings for assertions.
 */
using System;
using System.Windows.Forms;
using ApexActivitiesCtls;
using ApexBaseCtls;
using ApexEmployeeCtls;
using ApexHRClasses;
using ApexSelectBoxes;
using Xunit;

namespace InstantHR.Tests
{
	/// <summary>
	/// Timecards, tasks and reminders, with two active employees: Ann Lee (ID 1) and Bob Roe (ID 2).
	/// </summary>
	public class TimeTests
	{
		/// <summary>
		/// Each call gets a new data folder. The people are inserted inside the StartMain callback,
		/// and tests rely on their IDs (1 for Ann, 2 for Bob).
		/// </summary>
		private static void Start(Action<frmMain> act)
		{
			Ui.NewDataFolder();
			Ui.StartMain(delegate(frmMain oMain)
			{
				Ui.Sql("INSERT INTO People (ID, FirstName, LastName, ListAs, FullName, RoleMask, ActiveEmployee) VALUES (1, 'Ann', 'Lee', 'Lee, Ann', 'Ann Lee', 1, 1), (2, 'Bob', 'Roe', 'Roe, Bob', 'Bob Roe', 1, 1)");
				act(oMain);
				// The finder outlives its main window: later tests must not find this one.
				foreach (Form oForm in new System.Collections.ArrayList(Application.OpenForms))
				{
					if (oForm.Name == "frmPersonFind")
					{
						oForm.Dispose();
					}
				}
			});
		}

		/// <summary>
		/// The last shown window of that name (earlier tests' windows may stay open).
		/// </summary>
		private static Form Newest(string name)
		{
			Form oNewest = null;
			foreach (Form oForm in Application.OpenForms)
			{
				// Scanning runs to the end, so the last visible match wins; the result is null if
				// none matches.
				oNewest = oForm.Name == name && oForm.Visible ? oForm : oNewest;
			}
			return oNewest;
		}

		/// <summary>
		/// Opens the person through Enter/Edit Timecards for One Employee, and shows the period.
		/// </summary>
		private static frmPerson Timecards(frmMain oMain, string last, PeriodOptionEnum period)
		{
			Ui.Menu(oMain, "Timecards", "Enter/Edit Timecards for One Employee...").PerformClick();
			Form oFind = Newest("frmPersonFind");
			Ui.Find<TextBox>(oFind, "txtLast").Text = last;
			Ui.Find<Button>(oFind, "btnFind").PerformClick();
			ListView lvPeople = Ui.Find<ListView>(oFind, "lvPeople");
			// The last-name filter is expected to leave the wanted person as the first item.
			lvPeople.Items[0].Selected = true;
			// Selecting an item in code opens nothing, so the double-click is raised directly to
			// open the person window.
			MainWindowTests.Raise(lvPeople, "OnDoubleClick", EventArgs.Empty);
			frmPerson oPerson = (frmPerson) oMain.ActiveMdiChild;
			Assert.Equal("tpTimecards", Ui.Find<TabControl>(oPerson, "tabControl1").SelectedTab.Name);
			ctlSelectDateRange oFilter = Ui.Find<ctlSelectDateRange>(oPerson, "ctlTimecardFilter");
			// The enum value is used as the list index, so PeriodOptionEnum's order must match the
			// filter's item order.
			oFilter.SelectedIndex = (int) period;
			// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the event
			// is raised explicitly to apply the period.
			MainWindowTests.Raise(oFilter, "OnSelectionChangeCommitted", EventArgs.Empty);
			return oPerson;
		}

		/// <summary>
		/// The hours the person's Timecards tab lists for the period.
		/// </summary>
		private static string Hours(frmMain oMain, string last, PeriodOptionEnum period)
		{
			frmPerson oPerson = Timecards(oMain, last, period);
			string tHours = "";
			foreach (System.Data.DataRow oRow in Ui.Find<ctlAxGrid>(oPerson, "ctlTimeCard").Rows)
			{
				// Each row adds its hours and a semicolon, e.g. "8.5;"; a period with no rows
				// gives "".
				tHours += Convert.ToDecimal(oRow["Hours"]) + ";";
			}
			// Closing the window lets the next call open a fresh person window.
			PersonTests.Click(oPerson, "btnClose");
			return tHours;
		}

		private static string Items(Form oList)
		{
			string tItems = "";
			foreach (ListViewItem oItem in Ui.Find<ListView>(oList, "lvwTasks").Items)
			{
				// Columns 2, 3 and 6 hold subject, person and status, as in "Collect W-4/Roe,
				// Bob/Open;".
				tItems += oItem.SubItems[2].Text + "/" + oItem.SubItems[3].Text + "/" + oItem.SubItems[6].Text + ";";
			}
			return tItems;
		}

		[Theory]
		[InlineData("Timecards/Enter Timecards for Many Employees...")]
		[InlineData("Toolbar/Enter Timecards")]
		public void TimecardsForManyShowOnEachTimecardsTabInTheirPeriod(string path)
		{
			Start(delegate(frmMain oMain)
			{
				Ui.WhenShown<frmEmployeeTimeAdd>(delegate(frmEmployeeTimeAdd oForm)
				{
					// Gives the first day of last month: for example, the 15th goes to the 1st of
					// this month, then back one month.
					Ui.Find<DateTimePicker>(oForm, "dtpDate").Value = DateTime.Today.AddDays(1 - DateTime.Today.Day).AddMonths(-1);
					ctlAxGrid oGrid = Ui.Find<ctlAxGrid>(oForm, "grdTime");
					// Row 0 is Ann and row 1 is Bob: 8:00 to 16:30 gives Ann 8.5 hours, and Bob's
					// 7.5 is typed directly.
					oGrid.Rows[0]["TimeIn"] = DateTime.Today.AddHours(8);
					oGrid.Rows[0]["TimeOut"] = DateTime.Today.AddHours(16.5);
					oGrid.Rows[1]["Hours"] = 7.5m;
					PersonTests.Click(oForm, "btnOK");
				});
				MainWindowTests.Click(oMain, path);
				Assert.Equal("8.5;|7.5;", Hours(oMain, "Lee", PeriodOptionEnum.LastMonth) + "|" + Hours(oMain, "Roe", PeriodOptionEnum.LastMonth));
				// Nothing was dated this month, so both lists are empty and only the separator
				// remains.
				Assert.Equal("|", Hours(oMain, "Lee", PeriodOptionEnum.ThisMonth) + "|" + Hours(oMain, "Roe", PeriodOptionEnum.ThisMonth));
			});
		}

		[Fact]
		public void PeriodStaysWhileTimecardsAreUnsaved()
		{
			Start(delegate(frmMain oMain)
			{
				frmPerson oPerson = Timecards(oMain, "Lee", PeriodOptionEnum.All);
				ctlAxGrid oGrid = Ui.Find<ctlAxGrid>(oPerson, "ctlTimeCard");
				// Adds an unsaved 4-hour row dated today.
				oGrid.Rows.Add(new object[] {null, DateTime.Today, null, null, 4m});
				ctlSelectDateRange oFilter = Ui.Find<ctlSelectDateRange>(oPerson, "ctlTimecardFilter");
				oFilter.SelectedIndex = (int) PeriodOptionEnum.LastYear;
				// Prepares the reply to the prompt shown when the period changes while rows are
				// unsaved.
				Ui.Answer("OK");
				MainWindowTests.Raise(oFilter, "OnSelectionChangeCommitted", EventArgs.Empty);
				// The filter stays on All and the unsaved row is kept.
				Assert.Equal("All/1", oFilter.SelectedPeriod.Text + "/" + oGrid.Rows.Count);
				PersonTests.Click(oPerson, "btnSave");
				Assert.Equal(4L, Convert.ToInt64(Ui.Sql("SELECT Hours FROM Timecards WHERE PersonID = 1")));
			});
		}

		[Theory]
		[InlineData("Tasks/List Tasks...")]
		[InlineData("Toolbar/Open Tasks")]
		public void AddedTaskShowsOpensItsPersonAndLeavesTheOpenListWhenCompleted(string path)
		{
			Start(delegate(frmMain oMain)
			{
				MainWindowTests.Click(oMain, path);
				frmTasks oList = (frmTasks) oMain.ActiveMdiChild;
				MainWindowTests.Click(oMain, "Tasks/Add Task...");
				Form oTask = Newest("frmTask");
				Ui.Find<TextBox>(oTask, "txtSubject").Text = "Collect W-4";
				// Picks Bob by his ID.
				Ui.Find<ctlAxCombo>(oTask, "cboPerson").SelectedInt = 2;
				PersonTests.Click(oTask, "btnOK");
				Assert.Equal("Collect W-4/Roe, Bob/Open;", Items(oList));
				ListView lvwTasks = Ui.Find<ListView>(oList, "lvwTasks");
				lvwTasks.Items[0].Selected = true;
				PersonTests.Click(oList, "btnOpenPerson");
				Assert.Equal(2, ((frmPerson) oMain.ActiveMdiChild).PersonID);
				// Completing the task removes it from the open-task list straight away.
				PersonTests.Click(oList, "btnComplete");
				Assert.Equal("", Items(oList));
				// AssignedBy holds the current user name; swapping it for "root" makes the
				// expected text machine-independent.
				Assert.Equal("Collect W-4 root 1", Ui.Sql("SELECT Subject || ' ' || AssignedBy || ' ' || Completed FROM Tasks WHERE PersonID = 2").ToString().Replace(Environment.UserName, "root"));
			});
		}

		[Fact]
		public void AddTaskWithoutSubjectSavesNothing()
		{
			Start(delegate(frmMain oMain)
			{
				MainWindowTests.Click(oMain, "Tasks/Add Task...");
				Form oTask = Newest("frmTask");
				// Prepares the reply to the missing-subject message.
				Ui.Answer("OK");
				PersonTests.Click(oTask, "btnOK");
				Assert.True(oTask.Visible);
				Assert.Equal(0L, Ui.Sql("SELECT COUNT(*) FROM Tasks"));
				oTask.Close();
			});
		}

		/// <summary>
		/// Ann's review was due 3 days ago and her birthday is in 5 days; Bob's review is in 2.
		/// </summary>
		[Theory]
		[InlineData(1, 10, "Ann's task/Lee, Ann/Open;Performance review/Lee, Ann/Reminder;Birthday/Lee, Ann/Reminder;")]
		[InlineData(1, 3, "Ann's task/Lee, Ann/Open;Performance review/Lee, Ann/Reminder;")]
		[InlineData(0, 10, "Ann's task/Lee, Ann/Open;")]
		public void PersonTasksButtonListsThePersonsTasksAndTheCompanysReminders(int reminders, int days, string expected)
		{
			// Ann's review is overdue and her birthday is 5 days away, so a 3-day window drops the
			// birthday and reminders off leaves only her task. Bob's items never appear, showing
			// the list is filtered to the person.
			Start(delegate(frmMain oMain)
			{
				// Dates are written as text in this format in the raw SQL.
				string tFormat = "yyyy-MM-dd HH:mm:ss";
				Ui.Sql("UPDATE Company SET Reminders = " + reminders + ", ReminderDays = " + days + ";" +
					"UPDATE People SET DOB = '" + DateTime.Today.AddDays(5).AddYears(-30).ToString(tFormat) + "', NextPerformanceReview = '" + DateTime.Today.AddDays(-3).ToString(tFormat) + "' WHERE ID = 1;" +
					"UPDATE People SET NextPerformanceReview = '" + DateTime.Today.AddDays(2).ToString(tFormat) + "' WHERE ID = 2;" +
					"INSERT INTO Tasks (Subject, Due, PersonID, Completed) VALUES ('Ann''s task', '" + DateTime.Today.ToString(tFormat) + "', 1, 0), ('Bob''s task', '" + DateTime.Today.ToString(tFormat) + "', 2, 0)");
				frmPerson oPerson = PersonTests.Open(oMain, 1);
				// In the person window, "button1" is the tasks button.
				PersonTests.Click(oPerson, "button1");
				Assert.Equal(expected, Items(oMain.ActiveMdiChild));
			});
		}

		[Fact]
		public void TaskListIsRestoredAtStartWithItsFilter()
		{
			Start(delegate(frmMain oMain)
			{
				MainWindowTests.Click(oMain, "Tasks/List Tasks...");
				Ui.Find<ComboBox>(oMain.ActiveMdiChild, "cboStatus").SelectedIndex = 0;
			});
			// The -1 start value makes the assertion fail if the second startup never runs the
			// callback.
			int iStatus = -1;
			// This second startup skips NewDataFolder, so it reuses the folder and sees the task
			// list and filter saved by the first run.
			Ui.StartMain(delegate(frmMain oMain)
			{
				iStatus = Ui.Find<ComboBox>((frmTasks) oMain.ActiveMdiChild, "cboStatus").SelectedIndex;
			});
			Assert.Equal(0, iStatus);
		}
	}
}
