/*
 * Drives the running program as a user would, in places where grids must keep their columns, typed
 * cells and picks, and where windows must come back at the next start. It also covers the
 * reconnect dialog, the leave grid and its no-accrual tip, leave plans and the setup wizard. Most
 * tests start from PersonTests.WithAnn or a fresh data folder, and use reflection to reach
 * protected handlers where no public call exists. After the windows are done, they read the
 * database back with Ui.Sql. TypeAndTab and GridTests.ClickCell deliver keys and clicks the way a
 * user's input reaches the grid, and OpenLeaveGrid seeds two people with leave for today.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ApexBaseCtls;
using ApexLeaveCtls;
using ApexSecurity;
using Xunit;

namespace InstantHR.Tests
{
	/// <summary>
	/// Faults seen when the program was run as a user would.
	/// </summary>
	public class FixesTests
	{
		[Fact]
		public void ListTabShowsItsColumnsAfterRefresh()
		{
			PersonTests.WithAnn(false, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				PersonTests.Tab(oPerson, "tpEmployers");
				ctlAxGrid oGrid = Ui.Find<ctlAxGrid>(oPerson, "ctlEmployers1");
				// The column count is taken before the refresh, so the assert compares the same
				// grid before and after; checking it is above zero rules out an empty grid
				// matching an empty grid.
				int nColumns = oGrid.DataGrid.VisibleColumnCount;
				PersonTests.Click(oPerson, "btnRefresh");
				Application.DoEvents();
				Assert.True(nColumns > 0);
				Assert.Equal(nColumns, oGrid.DataGrid.VisibleColumnCount);
			});
		}

		/// <summary>
		/// A cell typed in and left with Tab keeps its text when the cell of its column in another
		/// row is clicked next, though Mono sends the Tab's character to the box the Tab left.
		/// </summary>
		[Fact]
		public void CellLeftWithTabKeepsItsTextWhenItsColumnIsClickedInAnotherRow()
		{
			object oStored = null;
			PersonTests.WithAnn(false, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				PersonTests.Tab(oPerson, "tpEmployers");
				DataGrid oGrid = Ui.Find<ctlAxGrid>(oPerson, "ctlEmployers1").DataGrid;
				foreach (string[] rgRow in new string[][] { new string[] { "Acme Corp", "Clerk" }, new string[] { "Globex", "Analyst" } })
				{
					// Clicking column 0 of the last visible row starts each row in the grid's
					// empty last row; each text is then typed and left with Tab, moving across the
					// row.
					GridTests.ClickCell(oGrid, oGrid.VisibleRowCount - 1, 0);
					foreach (string tText in rgRow)
					{
						TypeAndTab(oGrid, tText);
					}
				}
				// These two clicks move the cursor into other rows before Save, so the last typed
				// cell is left by a click rather than by Save.
				GridTests.ClickCell(oGrid, 0, 0);
				GridTests.ClickCell(oGrid, 1, 3);
				PersonTests.Click(oPerson, "btnSave");
				// GROUP_CONCAT reads an ID-ordered subquery, so the rows are joined in the order
				// they were typed, e.g. "Acme Corp|Clerk;Globex|Analyst".
				oStored = Ui.Sql("SELECT GROUP_CONCAT(Employer || '|' || Title, ';') FROM (SELECT * FROM PersonEmployers ORDER BY ID)");
			});
			Assert.Equal("Acme Corp|Clerk;Globex|Analyst", oStored);
		}

		/// <summary>
		/// Types text into the grid's shown edit box, then presses Tab as Mono delivers it: the key
		/// moves the grid on, and its character then reaches the same box.
		/// </summary>
		private static void TypeAndTab(DataGrid grid, string text)
		{
			// The loop keeps the last visible DataGridTextBox among the grid's child controls,
			// which is the box of the cell being edited.
			Control oBox = null;
			foreach (Control oControl in grid.Controls)
			{
				if (oControl is DataGridTextBox && oControl.Visible)
				{
					oBox = oControl;
				}
			}
			// WndProc is protected on Control, so it is fetched by reflection and invoked on the
			// box, which handles each message as if it came from the window system.
			MethodInfo oWndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
			foreach (char cKey in text)
			{
				// One message per character carries the text into the box.
				oWndProc.Invoke(oBox, new object[] { Message.Create(oBox.Handle, 0x102, (IntPtr) cKey, IntPtr.Zero) });
			}
			// The Tab key's message is sent before its character's message, so the grid has
			// already moved on when the character arrives.
			oWndProc.Invoke(oBox, new object[] { Message.Create(oBox.Handle, 0x100, (IntPtr) Keys.Tab, IntPtr.Zero) });
			oWndProc.Invoke(oBox, new object[] { Message.Create(oBox.Handle, 0x102, (IntPtr) '\t', IntPtr.Zero) });
		}

		[Fact]
		public void FailedReconnectCancelledKeepsTheConnection()
		{
			string tSeen = null;
			Ui.NewDataFolder();
			Ui.StartMain(delegate(frmMain oMain)
			{
				string tBefore = oMain.Connection.ConnectionString;
				Ui.WhenShown<frmLogon>(delegate(frmLogon oLogon)
				{
					// With the database name blank, the connect attempt is expected to fail;
					// Cancel then closes the logon window without a new connection.
					Ui.Find<TextBox>(oLogon, "txtDatabase").Text = "";
					Ui.Find<Button>(oLogon, "btnConnect").PerformClick();
					Ui.Find<Button>(oLogon, "btnCancel").PerformClick();
				});
				Ui.Menu(oMain, "File", "Reconnect to Database...").PerformClick();
				// tSeen is "kept" when the connection string is unchanged and otherwise holds the
				// new string, so a failing assert shows what the string became.
				tSeen = oMain.Connection.ConnectionString == tBefore ? "kept" : oMain.Connection.ConnectionString;
				// The original string is put back whatever the outcome.
				oMain.Connection.ConnectionString = tBefore;
			});
			Assert.Equal("kept", tSeen);
		}

		/// <summary>
		/// With fClosePerson false, Ann's window is still open at exit, so the next start must
		/// bring back both the grid and her window, written as "grid 1 "; with her window closed,
		/// only "grid " is expected.
		/// </summary>
		[Theory]
		[InlineData(false, "grid 1 ")]
		[InlineData(true, "grid ")]
		public void NextStartReopensTheGridAndThePersonOpenAtExit(bool fClosePerson, string tExpected)
		{
			string tSeen = "";
			PersonTests.WithAnn(false, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				Ui.Menu(oMain, "Employees", "People Grid...").PerformClick();
				if (fClosePerson)
				{
					PersonTests.Click(oPerson, "btnClose");
				}
				Ui.Menu(oMain, "File", "Exit").PerformClick();
			});
			// A second Ui.RunMain on the same data folder plays the part of the next start.
			Ui.RunMain(delegate(frmMain oMain)
			{
				foreach (Form oForm in oMain.MdiChildren)
				{
					// Hidden children add nothing, the grid adds "grid ", a person window adds its
					// PersonID and a space, and any other window adds its Name, so an unexpected
					// window changes the string.
					tSeen += !oForm.Visible ? "" : oForm is frmPeopleGrid ? "grid " : oForm is frmPerson ? ((frmPerson) oForm).PersonID + " " : oForm.Name;
				}
				oMain.Close();
			});
			Assert.Equal(tExpected, tSeen);
		}

		[Fact]
		public void ToolbarMenuIsTickedAtStartWhileTheToolbarShows()
		{
			string tSeen = null;
			Ui.NewDataFolder();
			Ui.StartMain(delegate(frmMain oMain)
			{
				// The toolbar's Visible and the View menu item's Checked are both read at start;
				// "True True" means the tick agrees with what is shown.
				tSeen = Ui.Find<ToolBar>(oMain, "toolBar1").Visible + " " + Ui.Menu(oMain, "View", "Instant Toolbar").Checked;
			});
			Assert.Equal("True True", tSeen);
		}

		[Fact]
		public void PeopleGridButtonsStayInTheCornerWhenOpenedMaximized()
		{
			string tSeen = "";
			Ui.NewDataFolder();
			Ui.StartMain(delegate(frmMain oMain)
			{
				Ui.Menu(oMain, "Employees", "People Grid...").PerformClick();
				foreach (Form oGrid in oMain.MdiChildren)
				{
					// The loop runs twice, and only for the people grid. The first pass measures
					// the grid as it opened maximized; the window is then minimized and maximized
					// again, and the second pass measures once more.
					for (int i = 0; i < 2 && oGrid is frmPeopleGrid; i++)
					{
						Application.DoEvents();
						Button oClose = Ui.Find<Button>(oGrid, "btnClose");
						// The gaps from the close button's right and bottom edges to the client
						// area's edges must read "8,7" both times, so the button stays in the
						// corner.
						tSeen += oGrid.WindowState + " " + (oGrid.ClientSize.Width - oClose.Right) + "," + (oGrid.ClientSize.Height - oClose.Bottom) + ";";
						oGrid.WindowState = FormWindowState.Minimized;
						oGrid.WindowState = FormWindowState.Maximized;
					}
				}
			});
			Assert.Equal("Maximized 8,7;Maximized 8,7;", tSeen);
		}

		[Fact]
		public void PickInANewRowIsKeptWhenTheCursorMovesToAnotherRow()
		{
			object oCount = null;
			PersonTests.WithAnn(false, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				// A successor row naming the person as her own successor is seeded, so the tab's
				// grid has one row followed by its new row.
				Ui.Sql("INSERT INTO EmployeeSuccessors (PersonID, SuccessorID) VALUES (" + nID + ", " + nID + ")");
				PersonTests.Click(oPerson, "btnRefresh");
				PersonTests.Tab(oPerson, "tpSuccessors");
				DataGrid oGrid = Ui.Find<ctlAxGrid>(oPerson, "ctlSucceeding").DataGrid;
				// Row 1 is the grid's new row; making its first cell current brings up the combo
				// that is given a pick below.
				oGrid.CurrentCell = new DataGridCell(1, 0);
				foreach (Control oCombo in oGrid.Controls)
				{
					if (oCombo is ComboBox && oCombo.Visible)
					{
						((ComboBox) oCombo).SelectedIndex = 0;
					}
				}
				// Moving the cursor back to row 0 before Save is the move that must keep the pick,
				// leaving two rows for the person.
				oGrid.CurrentCell = new DataGridCell(0, 0);
				PersonTests.Click(oPerson, "btnSave");
				oCount = Ui.Sql("SELECT COUNT(*) FROM EmployeeSuccessors WHERE PersonID = " + nID);
			});
			Assert.Equal(2, Convert.ToInt32(oCount));
		}

		/// <summary>
		/// One click ticks a list's check box and lights Apply; one click on Apply saves the tick.
		/// </summary>
		[Fact]
		public void CheckBoxTickedOnceIsSavedByOneApply()
		{
			object oDone = null;
			PersonTests.WithAnn(false, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				// Two exit checklist items are seeded, and btnRefresh reloads the person so the
				// tab shows them.
				Ui.Sql("INSERT INTO ChecklistExitItems (Name) VALUES ('Keys'); INSERT INTO ChecklistExitItems (Name) VALUES ('Laptop')");
				PersonTests.Click(oPerson, "btnRefresh");
				PersonTests.Tab(oPerson, "tpPreemployment");
				// One click on column 1 of row 0 must both tick the box and enable btnSave; after
				// one click on btnSave, Done must read 1.
				GridTests.ClickCell(Ui.Find<ctlAxGrid>(oPerson, "ctlExitChecklist").DataGrid, 0, 1);
				Assert.True(Ui.Find<Button>(oPerson, "btnSave").Enabled);
				PersonTests.Click(oPerson, "btnSave");
				oDone = Ui.Sql("SELECT Done FROM EmployeeChecklistExit WHERE PersonID = " + nID);
			});
			Assert.Equal(1, Convert.ToInt32(oDone));
		}

		/// <summary>
		/// Once the leave grid's rows are refilled (a Period change), Open Person opens the row clicked.
		/// </summary>
		[Fact]
		public void LeaveGridOpensTheRowClickedAfterARefill()
		{
			int nClicked = 0, nOpened = 0;
			Ui.NewDataFolder();
			Ui.StartMain(delegate(frmMain oMain)
			{
				Form oGrid = OpenLeaveGrid(oMain);
				ComboBox cboPeriod = Ui.Find<ComboBox>(oGrid, "cboPeriod");
				// Setting index 0 before 3 guarantees at least one change of selection, so the
				// rows are refilled even if 3 was already chosen.
				cboPeriod.SelectedIndex = 0;
				cboPeriod.SelectedIndex = 3;
				ctlLeaveList oList = Ui.Find<ctlLeaveList>(oGrid, "ctlLeave");
				GridTests.ClickCell(oList.DataGrid, 1, 0);
				// The PersonID of row 1 is read from the table behind the list after the click, to
				// compare with the window that Open Person brings up.
				nClicked = Convert.ToInt32(oList.Table.Rows[1]["PersonID"]);
				// The no-accrual tip that may show as the person opens is answered No.
				Ui.WhenShown<frmTipNoAccrual>(delegate(frmTipNoAccrual oTip) { PersonTests.Click(oTip, "btnNo"); });
				PersonTests.Click(oGrid, "btnOpen");
				nOpened = ((frmPerson) oMain.ActiveMdiChild).PersonID;
			});
			Assert.Equal(nClicked, nOpened);
		}

		/// <summary>
		/// Ann's and Carol's leave of today, in the leave grid.
		/// </summary>
		private static Form OpenLeaveGrid(frmMain oMain)
		{
			// The escaped quotes in the format put single quotes around the value, today at
			// midnight, so it drops into the INSERT as an SQL string literal.
			string tToday = DateTime.Today.ToString("\\'yyyy-MM-dd HH:mm:ss\\'");
			// The leave rows use PersonID 1 and 2, the IDs Ann and Carol are expected to receive
			// in a fresh data folder.
			Ui.Sql("INSERT INTO People (FirstName, LastName, ListAs, RoleMask, ActiveEmployee) VALUES ('Ann', 'Lee', 'Lee, Ann', 1, 1), ('Carol', 'Clark', 'Clark, Carol', 1, 1);"
				+ "INSERT INTO EmployeeLeave (PersonID, TypeID, Start, Stop, Hours) VALUES (1, 1, " + tToday + ", " + tToday + ", 8), (2, 1, " + tToday + ", " + tToday + ", 8)");
			Ui.Menu(oMain, "Leave", "Leave Grid...").PerformClick();
			// The leave grid is expected to be the active MDI child right after the menu click.
			return oMain.ActiveMdiChild;
		}

		/// <summary>
		/// A cell clicked before the leave grid was closed leaves nothing over its rows, which
		/// would take the next click on them, when the grid shows again.
		/// </summary>
		[Fact]
		public void LeaveGridShownAgainKeepsNoOldCellOverItsRows()
		{
			Control oOver = null;
			Ui.NewDataFolder();
			Ui.StartMain(delegate(frmMain oMain)
			{
				Form oGrid = OpenLeaveGrid(oMain);
				// oList is the grid found before closing, and it is this same grid that is checked
				// after the menu shows the window again.
				DataGrid oList = Ui.Find<ctlLeaveList>(oGrid, "ctlLeave").DataGrid;
				GridTests.ClickCell(oList, 1, 1);
				oGrid.Close();
				Ui.Menu(oMain, "Leave", "Leave Grid...").PerformClick();
				Rectangle oCell = oList.GetCellBounds(1, 1);
				// GetChildAtPoint at the centre of cell (1,1) must find no child control, such as
				// an edit box left over from the first click.
				oOver = oList.GetChildAtPoint(new Point(oCell.X + oCell.Width / 2, oCell.Y + oCell.Height / 2));
			});
			Assert.Null(oOver);
		}

		/// <summary>
		/// A person window reused for another person shows the no-accrual tip once, with that
		/// person's name, when that person's Leave tab shows.
		/// </summary>
		[Fact]
		public void NoAccrualTipNamesThePersonWhoseLeaveTabShows()
		{
			string tTips = "";
			PersonTests.WithAnn(false, delegate(frmMain oMain, frmPerson oAnn, int nID)
			{
				int nBob = Convert.ToInt32(Ui.Sql("INSERT INTO People (FirstName, LastName, ListAs, FullName, RoleMask, ActiveEmployee) VALUES ('Bob', 'Brown', 'Brown, Bob', 'Bob Brown', 1, 1); SELECT last_insert_rowid()"));
				ArrayList rgSeen = new ArrayList();
				// A WinForms Timer polls every 50 ms because the tip may show while the Tab call
				// is still running; its Tick handler runs on the UI thread whenever messages are
				// processed.
				Timer oTimer = new Timer();
				oTimer.Interval = 50;
				oTimer.Tick += delegate
				{
					foreach (Form oForm in Application.OpenForms)
					{
						// rgSeen makes each tip count once, so a tip still open at the next tick
						// is not counted again.
						if (oForm is frmTipNoAccrual && oForm.Visible && !rgSeen.Contains(oForm))
						{
							rgSeen.Add(oForm);
							// The label's first word is taken as the person's first name, giving
							// "Ann;Bob;" when each tip names its own person.
							tTips += Ui.Find<Label>(oForm, "lblTip").Text.Split(' ')[0] + ";";
							PersonTests.Click(oForm, "btnNo");
							return;
						}
					}
				};
				oTimer.Start();
				PersonTests.Tab(oAnn, "tpLeave");
				oAnn.Close();
				// Bob is opened after Ann's window is closed, and then his Leave tab is shown.
				PersonTests.Tab(PersonTests.Open(oMain, nBob), "tpLeave");
				oTimer.Stop();
			});
			Assert.Equal("Ann;Bob;", tTips);
		}

		/// <summary>
		/// Two Changes of only the hours of one plan keep its own type and period.
		/// </summary>
		[Fact]
		public void LeavePlanChangedTwiceKeepsItsTypeAndPeriod()
		{
			Ui.NewDataFolder();
			Ui.StartMain(delegate(frmMain oMain)
			{
				// The two plans have different types and periods, so a Change that picked up the
				// other plan's values would show in the row read back.
				Ui.Sql("INSERT INTO LeavePlans (Name, TypeID, Hours, PeriodID) VALUES ('Standard Vacation', 1, 8, 6), ('Sick Time', 2, 4, 4)");
				Ui.WhenShown<frmLeavePlans>(delegate(frmLeavePlans oPlans)
				{
					// The assertion reads "Sick Time", so the test expects that plan to be the
					// first item in the list.
					Ui.Find<ListView>(oPlans, "lvwItems").Items[0].Selected = true;
					// The hours are set to 5 and then 6, each followed by btnChange on the same
					// selected plan.
					for (int i = 5; i <= 6; i++)
					{
						Ui.Find<NumericUpDown>(oPlans, "nudHours").Value = i;
						PersonTests.Click(oPlans, "btnChange");
					}
					oPlans.Close();
				});
				Ui.Menu(oMain, "Leave", "Leave Accrual Plans...").PerformClick();
			});
			// CAST(Hours AS INT) prints 6 rather than a decimal form; "2|6|4" is Sick Time's own
			// type and period with the last hours set.
			Assert.Equal("2|6|4", Ui.Sql("SELECT TypeID || '|' || CAST(Hours AS INT) || '|' || PeriodID FROM LeavePlans WHERE Name = 'Sick Time'"));
		}

		[Fact]
		public void SetupWizardsHireStepOpensThePeopleGrid()
		{
			bool fGridShown = false;
			Ui.NewDataFolder(true);
			// The wizard's handler is set before the main window runs; it chooses the hire option
			// and clicks Next four times.
			Ui.WhenShown<ApexWizards.frmCWizard>(delegate(ApexWizards.frmCWizard oWizard)
			{
				Ui.Find<RadioButton>(oWizard, "rbHire_Employees").Checked = true;
				Ui.WhenShown<frmPeopleGrid>(delegate(frmPeopleGrid oGrid)
				{
					fGridShown = true;
					// Closing the grid's MdiParent, which is the main window, ends the run started
					// below.
					oGrid.MdiParent.Close();
				});
				for (int i = 0; i < 4; i++)
				{
					Ui.Find<Button>(oWizard, "btnNext").PerformClick();
				}
			});
			// The main window shows before the wizard over it is done: the grid's action closes it.
			Ui.RunMain(delegate(frmMain oMain) { });
			Assert.True(fGridShown);
		}
	}
}
