using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using ApexBaseCtls;
using ApexBOs;
using ApexCompanyCtls;
using ApexLeaveCtls;
using ApexWizards;
using Xunit;

namespace InstantHR.Tests
{
	public class LeaveTests
	{
		/// <summary>
		/// Starts the program with Ann Lee, an active employee whose seniority began three months
		/// ago, and runs act with her ID.
		/// </summary>
		private static void WithAnn(Action<frmMain, int> act)
		{
			Ui.NewDataFolder();
			Ui.StartMain(delegate(frmMain oMain)
			{
				int nID = Convert.ToInt32(Ui.Sql("INSERT INTO People (FirstName, LastName, ListAs, FullName, RoleMask, ActiveEmployee, SeniorityBegins) VALUES ('Ann', 'Lee', 'Lee, Ann', 'Ann Lee', 1, 1, '" +
					DateTime.Today.AddMonths(-3).ToString("yyyy-MM-dd") + " 00:00:00'); SELECT last_insert_rowid()"));
				act(oMain, nID);
			});
		}

		/// <summary>
		/// Clicks Leave > item, or with "Toolbar/tip" the toolbar button of that tip.
		/// </summary>
		private static void Start(frmMain oMain, string start)
		{
			if (!start.StartsWith("Toolbar/"))
			{
				Ui.Menu(oMain, "Leave", start).PerformClick();
				return;
			}
			ToolBar oBar = Ui.Find<ToolBar>(oMain, "toolBar1");
			foreach (ToolBarButton oButton in oBar.Buttons)
			{
				if (oButton.ToolTipText == start.Substring(8))
				{
					typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oBar, new object[] { new ToolBarButtonClickEventArgs(oButton) });
				}
			}
		}

		private static DataTable Rows(Control root, string list)
		{
			return Ui.Find<ctlLeaveList>(root, list).Table;
		}

		[Theory]
		[InlineData("Types of Leave...", "LeaveTypes")]
		[InlineData("FMLA Qualifying Events...", "QualifyingEvents")]
		public void LeaveListAddsEntry(string item, string table)
		{
			WithAnn(delegate(frmMain oMain, int nID)
			{
				Ui.WhenShown<frmLookupList>(delegate(frmLookupList oList)
				{
					Ui.Find<TextBox>(oList, "txtName").Text = "Jury duty";
					PersonTests.Click(oList, "btnAdd");
					oList.Close();
				});
				Start(oMain, item);
			});
			Assert.Equal(1L, Ui.Sql("SELECT COUNT(*) FROM " + table + " WHERE Name = 'Jury duty'"));
		}

		/// <summary>
		/// The wizard's plan step adds a plan of 8 hours of vacation a month and its last step puts
		/// Ann in it: her Leave tab shows the three months earned.
		/// </summary>
		[Fact]
		public void PlanSetUpInWizardGivesEmployeeItsBalance()
		{
			object oBalance = null;
			WithAnn(delegate(frmMain oMain, int nID)
			{
				Ui.WhenShown<frmLWizard>(delegate(frmLWizard oWizard)
				{
					PersonTests.Click(oWizard, "btnNext");
					Ui.WhenShown<frmLeavePlans>(delegate(frmLeavePlans oPlans)
					{
						Ui.Find<ctlAxCombo>(oPlans, "cboType").Text = "Vacation";
						Ui.Find<NumericUpDown>(oPlans, "nudHours").Value = 8;
						Ui.Find<ctlAxCombo>(oPlans, "cboPeriod").Text = "Month";
						Ui.Find<TextBox>(oPlans, "txtName").Text = "Vacation monthly";
						PersonTests.Click(oPlans, "btnAdd");
						oPlans.Close();
					});
					PersonTests.Click(oWizard, "btnEdit");
					PersonTests.Click(oWizard, "btnNext");
					Ui.Find<CheckedListBox>(oWizard, "clbEmployees").SetItemChecked(0, true);
					PersonTests.Click(oWizard, "btnFinish");
				});
				Start(oMain, "Leave Setup Wizard...");
				frmPerson oPerson = PersonTests.Open(oMain, nID);
				PersonTests.Tab(oPerson, "tpLeave");
				oBalance = Rows(oPerson, "ctlBalances").Select("Type = 'Vacation'")[0]["Balance"];
			});
			Assert.Equal(24m, oBalance);
		}

		/// <summary>
		/// Each entry recorded from the menu or the toolbar is written, shows in the leave grid
		/// (not the earned adjustments) and, through the grid's Open Person on an older tardy of
		/// the same person, on her Leave tab.
		/// </summary>
		[Theory]
		[InlineData("Schedule / Check Available Leave...", "EmployeeLeave", 1)]
		[InlineData("Toolbar/Schedule \\ Check Available Leave", "EmployeeLeave", 1)]
		[InlineData("Record Tardiness...", "EmployeeTardies", 1)]
		[InlineData("Toolbar/Record Tardiness", "EmployeeTardies", 1)]
		[InlineData("Schedule / Check Available FMLA...", "EmployeeFMLA", 1)]
		[InlineData("Toolbar/Schedule \\ Check Available FMLA", "EmployeeFMLA", 1)]
		[InlineData("Adjust Accumulated Leave...", "EmployeeLeaveEarned", 0)]
		public void EntryShowsInGridAndOnLeaveTab(string start, string table, int inGrid)
		{
			int nInGrid = -1;
			int nOnTab = -1;
			WithAnn(delegate(frmMain oMain, int nID)
			{
				Ui.Sql("INSERT INTO EmployeeLeaveEarned (PersonID, TypeID, Date, Hours, Note) VALUES (" + nID + ", (SELECT ID FROM LeaveTypes WHERE Name = 'Personal'), '2000-01-01 00:00:00', 200, 'Start'); INSERT INTO EmployeeTardies (PersonID, Date, Minutes, Note) VALUES (" + nID + ", '2001-01-01 00:00:00', 5, 'Old')");
				Ui.WhenShown<frmLeaveEntry>(delegate(frmLeaveEntry oEntry)
				{
					Ui.Find<ctlAxCombo>(oEntry, "cboPersonID").Text = "Lee, Ann";
					Ui.Find<TextBox>(oEntry, "txtNote").Text = "T";
					PersonTests.Click(oEntry, "btnOK");
				});
				Start(oMain, start);
				Start(oMain, "Toolbar/Open Leave Grid");
				Form oGrid = oMain.ActiveMdiChild;
				nInGrid = Rows(oGrid, "ctlLeave").Select("Note = 'T'").Length;
				Start(oMain, "Leave Grid...");
				Ui.WhenShown<frmTipNoAccrual>(delegate(frmTipNoAccrual oTip) { PersonTests.Click(oTip, "btnNo"); });
				PersonTests.Click(oGrid, "btnOpen");
				frmPerson oPerson = (frmPerson) oMain.ActiveMdiChild;
				Ui.Find<CheckBox>(oPerson, "chkShowEarned").Checked = true;
				nOnTab = Rows(oPerson, "ctlHistory").Select("Note = 'T'").Length;
			});
			Assert.Equal(1L, Ui.Sql("SELECT COUNT(*) FROM " + table + " WHERE Note = 'T'"));
			Assert.Equal(inGrid, nInGrid);
			Assert.Equal(1, nOnTab);
		}

		[Fact]
		public void LeaveForOneEmployeeOpensLeaveTab()
		{
			string tTab = null;
			WithAnn(delegate(frmMain oMain, int nID)
			{
				Start(oMain, "Leave for One Employee...");
				Form oFind = Application.OpenForms["frmPersonFind"];
				Ui.Find<TextBox>(oFind, "txtLast").Text = "Le";
				PersonTests.Click(oFind, "btnFind");
				ListView lvPeople = Ui.Find<ListView>(oFind, "lvPeople");
				lvPeople.Items[0].Selected = true;
				Ui.WhenShown<frmTipNoAccrual>(delegate(frmTipNoAccrual oTip) { PersonTests.Click(oTip, "btnNo"); });
				typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lvPeople, new object[] { EventArgs.Empty });
				tTab = Ui.Find<TabControl>(oMain.ActiveMdiChild, "tabControl1").SelectedTab.Name;
				oFind.Dispose();
			});
			Assert.Equal("tpLeave", tTab);
		}

		[Fact]
		public void LeaveMoreThanAvailableSaysSoAndRecordsNothingOnNo()
		{
			string tMessage = null;
			WithAnn(delegate(frmMain oMain, int nID)
			{
				Ui.WhenShown<frmLeaveEntry>(delegate(frmLeaveEntry oEntry)
				{
					Ui.Find<ctlAxCombo>(oEntry, "cboPersonID").Text = "Lee, Ann";
					Ui.Find<DateTimePicker>(oEntry, "dtpStart").Value = new DateTime(2026, 3, 2);
					Ui.Find<DateTimePicker>(oEntry, "dtpStop").Value = new DateTime(2026, 3, 3);
					Ui.WhenShown<Form>(delegate(Form oAsk)
					{
						tMessage = Convert.ToString(oAsk.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oAsk));
						oAsk.DialogResult = DialogResult.No;
						oEntry.Close();
					});
					PersonTests.Click(oEntry, "btnOK");
				});
				Start(oMain, "Schedule / Check Available Leave...");
			});
			Assert.Contains("Only 0 hours of Personal are available, and this asks for 16.", tMessage);
			Assert.Equal(0L, Ui.Sql("SELECT COUNT(*) FROM EmployeeLeave"));
		}

		/// <summary>
		/// Accrual plans opened from the Leave tab ask to save a changed seniority date first.
		/// </summary>
		[Fact]
		public void AccrualPlansAskToSaveSeniorityFirst()
		{
			WithAnn(delegate(frmMain oMain, int nID)
			{
				Ui.Sql("INSERT INTO LeavePlans (Name, TypeID, Hours, PeriodID) VALUES ('Sick weekly', 2, 1, 3)");
				frmPerson oPerson = PersonTests.Open(oMain, nID);
				Ui.WhenShown<frmTipNoAccrual>(delegate(frmTipNoAccrual oTip) { PersonTests.Click(oTip, "btnNo"); });
				PersonTests.Tab(oPerson, "tpLeave");
				Ui.Find<DateTimePicker>(oPerson, "dtpSeniorityBegins").Value = new DateTime(2020, 5, 1);
				Ui.Answer("Yes");
				Ui.WhenShown<frmEmployeeLeavePlans>(delegate(frmEmployeeLeavePlans oPlans)
				{
					Ui.Find<CheckedListBox>(oPlans, "clbPlans").SetItemChecked(0, true);
					PersonTests.Click(oPlans, "btnOK");
				});
				PersonTests.Click(oPerson, "btnPlans");
			});
			Assert.Equal(new DateTime(2020, 5, 1), Convert.ToDateTime(Ui.Sql("SELECT SeniorityBegins FROM People")));
			Assert.Equal(1L, Ui.Sql("SELECT COUNT(*) FROM EmployeeLeavePlans"));
		}

		[Theory]
		[InlineData(6, "2026-01-31", "2026-02-28", 0)]
		[InlineData(6, "2026-01-31", "2026-03-31", 2)]
		[InlineData(7, "2024-02-29", "2025-02-28", 0)]
		[InlineData(5, "2026-01-10", "2026-02-09", 1)]
		[InlineData(3, "2026-01-01", "2026-01-14", 1)]
		[InlineData(6, "2026-05-01", "2026-01-01", 0)]
		public void AccrualCountsCompletedPeriodsOnly(int periodID, string from, string to, int expected)
		{
			Assert.Equal(expected, EmployeeLeave.CompletedPeriods(periodID, DateTime.Parse(from), DateTime.Parse(to)));
		}
	}
}
