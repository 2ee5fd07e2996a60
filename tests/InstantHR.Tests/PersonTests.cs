/*
 * Drives the person window through the same paths a user takes and checks the results both on
 * screen and in the database. WithAnn is the fixture shared with PersonTabTests: it seeds a
 * department, two positions and Ann, refreshes the explorer, opens her window and can hire her
 * through the Hire dialog. Open, Tab and Click are small helpers that other test classes also
 * call. Dialogs and message boxes are answered by handlers registered before the click that shows
 * them (Ui.WhenShown, Ui.Answer), because those windows appear while the click is still running.
 */
using System;
using System.Windows.Forms;
using ApexBaseCtls;
using ApexEmployeeCtls;
using Xunit;

namespace InstantHR.Tests
{
	/// <summary>
	/// The person window, opened from the main window as the explorer opens it.
	/// </summary>
	public class PersonTests
	{
		/// <summary>
		/// Starts the program with one active employee, Ann Lee, who is not hired yet (as Add
		/// Employee leaves one, listed in the explorer), opens her window as the explorer does,
		/// hires her through the Hire button where asked, and runs act.
		/// </summary>
		internal static void WithAnn(bool hire, Action<frmMain, frmPerson, int> act)
		{
			Ui.NewDataFolder();
			Ui.StartMain(delegate(frmMain oMain)
			{
				// In a new data folder these rows get IDs in insert order: Sales is 1, Clerk is 1
				// and Lead is 2. Other tests depend on this, such as position 2 in the career tab
				// edit.
				Ui.Sql("INSERT INTO Departments (Name) VALUES ('Sales'); INSERT INTO Positions (Name) VALUES ('Clerk'); INSERT INTO Positions (Name) VALUES ('Lead')");
				// last_insert_rowid returns the ID the database gave Ann, so tests never assume
				// her ID.
				int nID = Convert.ToInt32(Ui.Sql("INSERT INTO People (FirstName, LastName, ListAs, FullName, RoleMask, ActiveEmployee) VALUES ('Ann', 'Lee', 'Lee, Ann', 'Ann Lee', 1, 1); SELECT last_insert_rowid()"));
				// Ann was inserted straight into the database, so the explorer has to requery
				// before it can list her.
				Ui.Find<ctlPeopleExplorer>(oMain, "ctlPeopleExplorer1").Requery();
				frmPerson oPerson = Open(oMain, nID);
				if (hire)
				{
					// The handler is registered before btnHire is clicked, because the Hire dialog
					// opens during the click and is filled in and confirmed by this handler.
					Ui.WhenShown<frmHire>(delegate(frmHire oHire)
					{
						Ui.Find<ctlAxCombo>(oHire, "cboDepartmentID").Text = "Sales";
						Ui.Find<ctlAxCombo>(oHire, "cboPositionID").Text = "Clerk";
						Ui.Find<NumericUpDown>(oHire, "nudPay").Value = 15;
						Click(oHire, "btnOK");
					});
					Click(oPerson, "btnHire");
				}
				act(oMain, oPerson, nID);
			});
		}

		internal static frmPerson Open(frmMain oMain, int personID)
		{
			// OpenPerson may open a window or show one that exists. Only a visible window with the
			// requested PersonID is accepted, so closed or hidden windows and other people's
			// windows are skipped.
			oMain.OpenPerson(personID);
			foreach (Form oForm in oMain.MdiChildren)
			{
				if (oForm is frmPerson && oForm.Visible && ((frmPerson) oForm).PersonID == personID)
				{
					return (frmPerson) oForm;
				}
			}
			throw new Exception("The person window did not open.");
		}

		internal static void Tab(frmPerson oPerson, string page)
		{
			Ui.Find<TabControl>(oPerson, "tabControl1").SelectedTab = Ui.Find<TabPage>(oPerson, page);
		}

		internal static void Click(Control root, string button)
		{
			Ui.Find<Button>(root, button).PerformClick();
		}

		/// <summary>
		/// The names the explorer shows.
		/// </summary>
		private static string Explorer(frmMain oMain)
		{
			string tNames = "";
			// Only top-level nodes are read. Each name is followed by ';', so one person gives
			// "Lee, Ann;" and an empty explorer gives "".
			foreach (TreeNode oNode in Ui.Find<TreeView>(oMain, "tvNav").Nodes)
			{
				tNames += oNode.Text + ";";
			}
			return tNames;
		}

		[Fact]
		public void EditsOnTheThreeTabsAreAppliedAndShownOnReopen()
		{
			WithAnn(false, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				// Save starts disabled, which shows that opening the window alone makes no edits.
				Assert.False(Ui.Find<Button>(oPerson, "btnSave").Enabled);
				Ui.Find<TextBox>(oPerson, "txtLast").Text = "Long";
				Ui.Find<TextBox>(oPerson, "txtWorkCity").Text = "Dayton";
				Ui.Find<TextBox>(oPerson, "txtHomePhone").Text = "555-0101";
				Tab(oPerson, "tpCareer");
				// Index 1 is expected to be Sales, as the check after reopening shows.
				Ui.Find<ctlAxCombo>(oPerson, "cboDepartmentID").SelectedIndex = 1;
				Tab(oPerson, "tpPersonal");
				Ui.Find<TextBox>(oPerson, "txtSSN").Text = "123-45-6789";
				Ui.Find<CheckBox>(oPerson, "chkVeteran").Checked = true;
				Click(oPerson, "btnSave");
				// The explorer shows the new list name right after the save, before the window is
				// closed.
				Assert.Contains("Long, Ann;", Explorer(oMain));
				Click(oPerson, "btnClose");

				oPerson = Open(oMain, nID);
				Assert.Equal("Ann Long", oPerson.Text);
				Assert.Equal("Dayton", Ui.Find<TextBox>(oPerson, "txtWorkCity").Text);
				Assert.Equal("555-0101", Ui.Find<TextBox>(oPerson, "txtHomePhone").Text);
				Assert.Equal("Sales", Ui.Find<ctlAxCombo>(oPerson, "cboDepartmentID").Text);
				Assert.Equal("123-45-6789", Ui.Find<TextBox>(oPerson, "txtSSN").Text);
				Assert.True(Ui.Find<CheckBox>(oPerson, "chkVeteran").Checked);
				Assert.Equal("Long, Ann", Ui.Sql("SELECT ListAs FROM People WHERE ID = " + nID));
			});
		}

		[Fact]
		public void ClosingWithUnsavedEditsAsksToSaveThem()
		{
			WithAnn(false, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				Ui.Find<TextBox>(oPerson, "txtWorkEmail").Text = "ann@example.com";
				// The answer is queued before the close, so the save question that closing raises
				// gets Yes.
				Ui.Answer("Yes");
				Click(oPerson, "btnClose");
				Assert.False(oPerson.Visible);
				Assert.Equal("ann@example.com", Ui.Sql("SELECT WorkEmail FROM People WHERE ID = " + nID));
			});
		}

		[Fact]
		public void HireMakesAnActiveEmployeeWithStatusAndPosition()
		{
			WithAnn(true, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				// The hire must set Hired and ActiveEmployee, and the department chosen in the
				// dialog must be stored on the person.
				Assert.Equal("1 1 Sales", Ui.Sql("SELECT Hired || ' ' || ActiveEmployee || ' ' || d.Name FROM People p JOIN Departments d ON d.ID = p.DepartmentID WHERE p.ID = " + nID));
				Assert.Equal("Full-time", Ui.Sql("SELECT s.Name FROM EmployeeStatusHistory h JOIN EmploymentStatuses s ON s.ID = h.StatusID WHERE h.PersonID = " + nID));
				Assert.Equal("Clerk 15", Ui.Sql("SELECT j.Name || ' ' || p.Pay FROM EmployeePositions p JOIN Positions j ON j.ID = p.PositionID WHERE p.PersonID = " + nID));
				Tab(oPerson, "tpCareer");
				Assert.Equal(1, Ui.Find<ctlAxGrid>(oPerson, "ctlStatusHistory1").Rows.Count);
				Assert.Equal(1, Ui.Find<ctlAxGrid>(oPerson, "ctlPositions2").Rows.Count);
				Assert.Equal("Sales", Ui.Find<ctlAxCombo>(oPerson, "cboDepartmentID").Text);
			});
		}

		[Fact]
		public void PromoteRecordsTheNewPositionAndPay()
		{
			WithAnn(true, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				Tab(oPerson, "tpCareer");
				Ui.WhenShown<frmPromote>(delegate(frmPromote oPromote)
				{
					Ui.Find<ctlAxCombo>(oPromote, "cboPositionID").Text = "Lead";
					Ui.Find<NumericUpDown>(oPromote, "nudPay").Value = 21.5m;
					Click(oPromote, "btnOK");
				});
				Click(oPerson, "btnPromote");
				Assert.Equal(2, Ui.Find<ctlAxGrid>(oPerson, "ctlPositions2").Rows.Count);
				// Rows are ordered newest first, so the value checked is the promotion row added
				// after the hire row.
				Assert.Equal("Lead 21.5", Ui.Sql("SELECT j.Name || ' ' || p.Pay FROM EmployeePositions p JOIN Positions j ON j.ID = p.PositionID WHERE p.PersonID = " + nID + " ORDER BY p.ID DESC"));
			});
		}

		[Fact]
		public void TerminateMovesThePersonToInactiveEmployees()
		{
			WithAnn(true, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				// The explorer view is set to value 4 before the firing; the later check expects
				// this view to list Ann once she is terminated.
				Ui.Find<ctlAxCombo>(oMain, "ctlSelectPersonView1").SelectedInt = 4;
				Ui.WhenShown<frmFire>(delegate(frmFire oFire)
				{
					Ui.Find<TextBox>(oFire, "txtReason").Text = "Moved away";
					Click(oFire, "btnOK");
				});
				Click(oPerson, "btnFire");
				Assert.Equal("Lee, Ann;", Explorer(oMain));
				Assert.False(Ui.Find<CheckBox>(oPerson, "chkActiveEmployee").Checked);
				Assert.Equal("Moved away", Ui.Find<TextBox>(oPerson, "txtReason").Text);
				Assert.Equal("0 Moved away", Ui.Sql("SELECT ActiveEmployee || ' ' || TerminationReason FROM People WHERE ID = " + nID));
				// Newest status first, so the check reads the status the firing added after the
				// hire's Full-time row.
				Assert.Equal("Terminated", Ui.Sql("SELECT s.Name FROM EmployeeStatusHistory h JOIN EmploymentStatuses s ON s.ID = h.StatusID WHERE h.PersonID = " + nID + " ORDER BY h.ID DESC"));
			});
		}

		[Fact]
		public void ClearingActiveAndApplyingMovesThePersonToInactive()
		{
			WithAnn(false, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				Assert.Equal("Lee, Ann;", Explorer(oMain));
				Ui.Find<CheckBox>(oPerson, "chkActiveEmployee").Checked = false;
				Click(oPerson, "btnSave");
				Assert.Equal(false, Ui.Sql("SELECT ActiveEmployee FROM People WHERE ID = " + nID));
				// Once Ann is saved as inactive, the default explorer view lists nobody.
				Assert.Equal("", Explorer(oMain));
			});
		}

		/// <summary>
		/// A No to the second question deletes nothing, says nothing and shows the window again;
		/// Yes to both deletes.
		/// </summary>
		[Fact]
		public void DeleteRemovesThePersonAfterConfirming()
		{
			WithAnn(false, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				Assert.Equal("Lee, Ann;", Explorer(oMain));
				// The answers are used in order: the first Delete takes Yes and then No and stops,
				// and the second Delete takes Yes, Yes and OK.
				Ui.Answer("Yes", "No", "Yes", "Yes", "OK");
				Click(oPerson, "btnDelete");
				Assert.True(oPerson.Visible);
				Assert.Equal("Lee, Ann;", Explorer(oMain));
				Click(oPerson, "btnDelete");
				Assert.False(oPerson.Visible);
				Assert.Equal(0L, Ui.Sql("SELECT COUNT(*) FROM People WHERE ID = " + nID));
				Assert.Equal("", Explorer(oMain));
			});
		}

		[Fact]
		public void ListEditsOnTheCareerTabAreSavedByApply()
		{
			WithAnn(true, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				Tab(oPerson, "tpCareer");
				Ui.Find<ctlAxGrid>(oPerson, "ctlStatusHistory1").Rows[0]["Note"] = "Started Monday";
				// Cells are given in column order: no ID, today, position 2 (Lead), pay 18, 1, and
				// a note.
				Ui.Find<ctlAxGrid>(oPerson, "ctlPositions2").Rows.Add(new object[] {null, DateTime.Today, 2, 18m, 1, "Acting lead"});
				// Row 0 is the Clerk row the hire created. Once it is deleted and the new row is
				// saved, the concatenation holds only the Lead row.
				Ui.Find<ctlAxGrid>(oPerson, "ctlPositions2").Rows[0].Delete();
				Assert.True(Ui.Find<Button>(oPerson, "btnSave").Enabled);
				Click(oPerson, "btnSave");
				Assert.Equal("Started Monday", Ui.Sql("SELECT Note FROM EmployeeStatusHistory WHERE PersonID = " + nID));
				Assert.Equal("Lead 18 Acting lead", Ui.Sql("SELECT group_concat(j.Name || ' ' || p.Pay || ' ' || p.Note) FROM EmployeePositions p JOIN Positions j ON j.ID = p.PositionID WHERE p.PersonID = " + nID));
			});
		}
	}
}
