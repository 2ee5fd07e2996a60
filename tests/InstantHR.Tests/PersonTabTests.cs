/*
 * Tests the grids and fields on the person window's tabs by editing them, saving with btnSave,
 * then closing and reopening the window to confirm what was stored. Every test runs inside
 * PersonTests.WithAnn, which supplies the main window, Ann's open window and her ID. Reopen is the
 * shared close-and-reload step; it passes the new window back through ref, because controls from
 * the closed window are no longer current. Some tests also read the database directly through
 * Ui.Sql to check rows the window cannot show.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ApexBaseCtls;
using Xunit;

namespace InstantHR.Tests
{
	/// <summary>
	/// The person window's list tabs, with Ann Lee's window open (PersonTests.WithAnn).
	/// </summary>
	public class PersonTabTests
	{
		/// <summary>
		/// Two entries in each lookup list the tabs choose from, and a second employee, Bob (ID 2).
		/// </summary>
		private const string Choices = "INSERT INTO People (FirstName, LastName, ListAs, RoleMask) VALUES ('Bob', 'Roe', 'Roe, Bob', 1);" +
			"INSERT INTO Skills (Name) VALUES ('A'), ('B'); INSERT INTO Unions (Name) VALUES ('A'), ('B'); INSERT INTO Tests (Name) VALUES ('A'), ('B');" +
			"INSERT INTO Trainings (Name) VALUES ('A'), ('B'); INSERT INTO Certifications (Name) VALUES ('A'), ('B'); INSERT INTO SuccessionStages (Name) VALUES ('A'), ('B');" +
			"INSERT INTO EmployeeReviewTypes (Name) VALUES ('A'), ('B'); INSERT INTO EmployeeReviewRatings (Name) VALUES ('A'), ('B');";

		/// <summary>
		/// Closes and reopens the person window, then selects the tab and returns the grid found on
		/// the new window. The caller's oPerson is replaced through ref so later lookups hit the
		/// new window. Edits must be saved first, since closing with unsaved edits asks a question.
		/// </summary>
		private static ctlAxGrid Reopen(frmMain oMain, ref frmPerson oPerson, int nID, string page, string grid)
		{
			PersonTests.Click(oPerson, "btnClose");
			oPerson = PersonTests.Open(oMain, nID);
			PersonTests.Tab(oPerson, page);
			return Ui.Find<ctlAxGrid>(oPerson, grid);
		}

		[Theory]
		[InlineData("tpPersonalContact", "ctlEmergencyContacts1")]
		[InlineData("tpCommunication", "ctlCommunications")]
		[InlineData("tpEmployers", "ctlEmployers1")]
		[InlineData("tpExperience", "ctlSkills")]
		[InlineData("tpExperience", "ctlUnions")]
		[InlineData("tpSuccessors", "ctlSucceeding")]
		[InlineData("tpSuccessors", "ctlSuccessors")]
		[InlineData("tpReviews", "ctlReviews")]
		[InlineData("tpTests", "ctlTests")]
		[InlineData("tpTests", "ctlTraining")]
		[InlineData("tpEducation", "ctlEducation")]
		[InlineData("tpEducation", "ctlCertifications")]
		[InlineData("tpEducation", "ctlContinuing")]
		public void TabTakesTwoRowsAndApplyKeepsThem(string page, string grid)
		{
			// Ann is not hired here, so her career grids start empty and the tabs under test start
			// with no rows.
			PersonTests.WithAnn(false, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				// The second entry in each list matters: the loop below writes 2 into every int
				// column, which then refers to an existing row such as Bob or lookup entry 'B'.
				Ui.Sql(Choices);
				PersonTests.Tab(oPerson, page);
				ctlAxGrid oGrid = Ui.Find<ctlAxGrid>(oPerson, grid);
				// Both flags are needed for the test to add and delete rows.
				Assert.True(oGrid.AllowNew && oGrid.AllowDelete);
				for (int i = 0; i < 2; i++)
				{
					DataRow oRow = oGrid.Table.NewRow();
					foreach (DataColumn oColumn in oGrid.Columns)
					{
						Type oType = oColumn.DataType;
						// ID is left null so the database assigns it. Strings get "Row 0" or "Row
						// 1" so each row can be recognised later. Int columns get 2, decimals 1.5,
						// dates today, and any other type gets true.
						oRow[oColumn] = oColumn.ColumnName == "ID" ? DBNull.Value : oType == typeof(string) ? "Row " + i : oType == typeof(DateTime) ? (object) DateTime.Today
							: oType == typeof(int) ? (object) 2 : oType == typeof(decimal) ? (object) 1.5m : (object) true;
					}
					oGrid.Rows.Add(oRow);
				}
				PersonTests.Click(oPerson, "btnSave");
				oGrid = Reopen(oMain, ref oPerson, nID, page, grid);
				// Both rows must come back from the database after the reopen, not just from the
				// in-memory grid.
				Assert.Equal(2, oGrid.Rows.Count);
				// Deleting the first row and saving must remove only "Row 0". The final check
				// expects the remaining row to hold "Row 1", which relies on the grid loading rows
				// in the order they were added.
				oGrid.Rows[0].Delete();
				PersonTests.Click(oPerson, "btnSave");
				oGrid = Reopen(oMain, ref oPerson, nID, page, grid);
				Assert.Equal(1, oGrid.Rows.Count);
				Assert.Contains("Row 1", string.Join(";", Array.ConvertAll(oGrid.Rows[0].ItemArray, Convert.ToString)));
			});
		}

		[Fact]
		public void OtherTabKeepsTheNoteAndTheCustomFields()
		{
			PersonTests.WithAnn(false, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				Ui.Sql("INSERT INTO PersonCustomFields (Name) VALUES ('Shirt size'), ('Badge')");
				PersonTests.Tab(oPerson, "tpOther");
				ctlAxGrid oFields = Ui.Find<ctlAxGrid>(oPerson, "ctlCustom");
				// The grid lists one row per custom field defined, even though Ann has no stored
				// values yet.
				Assert.Equal(2, oFields.Rows.Count);
				Ui.Find<TextBox>(oPerson, "txtNote").Text = "Likes tea";
				oFields.Rows[1]["Value"] = "L";
				PersonTests.Click(oPerson, "btnSave");
				// Saving twice, with L and then XL, checks that the second save updates the stored
				// value instead of adding another row.
				oFields.Rows[1]["Value"] = "XL";
				PersonTests.Click(oPerson, "btnSave");
				oFields = Reopen(oMain, ref oPerson, nID, "tpOther", "ctlCustom");
				Assert.Equal("Likes tea", Ui.Find<TextBox>(oPerson, "txtNote").Text);
				Assert.Equal(DBNull.Value, oFields.Rows[0]["Value"]);
				Assert.Equal("XL", oFields.Rows[1]["Value"]);
				// A count of 1 shows that the untouched field stored nothing and the edited one
				// was stored once. The note is read back from the same join to confirm it was
				// saved with the value.
				Assert.Equal("1 Likes tea", Ui.Sql("SELECT COUNT(*) || ' ' || MAX(p.Note) FROM PersonCustomFieldValues v JOIN People p ON p.ID = v.PersonID"));
			});
		}

		[Fact]
		public void ExitChecklistShowsEachCompanyItemAndKeepsTheTicks()
		{
			PersonTests.WithAnn(false, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				Ui.Sql("INSERT INTO ChecklistExitItems (Name) VALUES ('Return badge'), ('Exit interview')");
				PersonTests.Tab(oPerson, "tpPreemployment");
				ctlAxGrid oList = Ui.Find<ctlAxGrid>(oPerson, "ctlExitChecklist");
				// The checklist shows every company item before anything is ticked, so the rows
				// come from ChecklistExitItems and not from saved ticks.
				Assert.Equal(2, oList.Rows.Count);
				oList.Rows[1]["Done"] = true;
				PersonTests.Click(oPerson, "btnSave");
				oList = Reopen(oMain, ref oPerson, nID, "tpPreemployment", "ctlExitChecklist");
				Assert.Equal(2, oList.Rows.Count);
				Assert.Equal(true, oList.Rows[1]["Done"]);
				// The second grid row is expected to be 'Return badge', and it must be the only
				// item saved as done for Ann.
				Assert.Equal("Return badge", Ui.Sql("SELECT i.Name FROM EmployeeChecklistExit c JOIN ChecklistExitItems i ON i.ID = c.ItemID WHERE c.Done = 1 AND c.PersonID = " + nID));
			});
		}

		[Fact]
		public void SecurityAccountGivesTheLoginItsGroupsRights()
		{
			PersonTests.WithAnn(false, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				// Clerks may only read reviews (EmployeeReviews 209, Read 1).
				Ui.Sql("INSERT INTO SecurityGroups (Name) VALUES ('Clerks'); INSERT INTO SecurityGroupPermissions (GroupID, ObjectID, Rights) VALUES (1, 209, 1)");
				// Reopening after the insert loads the window with the new group present, so
				// cboGroupID can select ID 1. The returned grid is not needed here.
				Reopen(oMain, ref oPerson, nID, "tpSecurity", "ctlReviews");
				// The account is set to the current Windows user name so the login created on save
				// belongs to whoever runs the test, and that user's rights take effect on the next
				// reopen.
				Ui.Find<TextBox>(oPerson, "txtAccount").Text = Environment.UserName;
				Ui.Find<ctlAxCombo>(oPerson, "cboGroupID").SelectedInt = 1;
				PersonTests.Click(oPerson, "btnSave");
				// One save must create a Logins row that maps the account to group 1 and must also
				// store the account on the person.
				Assert.Equal(Environment.UserName + " 1 " + Environment.UserName, Ui.Sql("SELECT l.Login || ' ' || l.GroupID || ' ' || p.Account FROM Logins l JOIN People p ON p.ID = l.PersonID"));
				ctlAxGrid oReviews = Reopen(oMain, ref oPerson, nID, "tpReviews", "ctlReviews");
				// After the reopen, the window applies the Clerks rights, which allow only reading
				// reviews, so the grid is read-only and cannot add rows.
				Assert.True(oReviews.ReadOnly);
				Assert.False(oReviews.AllowNew);
			});
		}

		[Fact]
		public void NextReviewDateIsApplied()
		{
			PersonTests.WithAnn(false, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				PersonTests.Tab(oPerson, "tpReviews");
				((DateTimePicker) Ui.Find<ctlAxDateTimePicker>(oPerson, "dtpNextReview")).Value = new DateTime(2030, 5, 1);
				PersonTests.Click(oPerson, "btnSave");
				// Only the date part is compared, so any time of day stored with the value does
				// not matter.
				Assert.Equal(new DateTime(2030, 5, 1), Convert.ToDateTime(Ui.Sql("SELECT NextPerformanceReview FROM People WHERE ID = " + nID)).Date);
			});
		}

		[Theory]
		[InlineData("Communications...", "tpCommunication")]
		[InlineData("Reviews...", "tpReviews")]
		[InlineData("Previous Employers...", "tpEmployers")]
		[InlineData("Degrees and Certifications...", "tpEducation")]
		[InlineData("Succession...", "tpSuccessors")]
		[InlineData("Tests and Training...", "tpTests")]
		[InlineData("Security...", "tpSecurity")]
		[InlineData("Emergency Contacts...", "tpPersonalContact")]
		[InlineData("Skills and Unions...", "tpExperience")]
		[InlineData("Other and Custom Information...", "tpOther")]
		[InlineData("Exit Checklist...", "tpPreemployment")]
		public void ExplorerMenuOpensThePersonOnTheTab(string caption, string page)
		{
			PersonTests.WithAnn(false, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				// Ann's window is closed first, so the window found below must be one the menu
				// opened.
				PersonTests.Click(oPerson, "btnClose");
				TreeView oTree = Ui.Find<TreeView>(oMain, "tvNav");
				// The first node is Ann, the only person listed, and the context menu acts on the
				// selected node.
				oTree.SelectedNode = oTree.Nodes[0];
				foreach (MenuItem oItem in oTree.ContextMenu.MenuItems)
				{
					// '&' access-key markers are removed before comparing, so captions match as
					// they appear on screen.
					if (oItem.Text.Replace("&", "") == caption)
					{
						oItem.PerformClick();
					}
				}
				// The loop returns at the first visible person window. If no such window appears,
				// the test fails with the exception below.
				foreach (Form oForm in oMain.MdiChildren)
				{
					if (oForm is frmPerson && oForm.Visible)
					{
						Assert.Equal(page, Ui.Find<TabControl>(oForm, "tabControl1").SelectedTab.Name);
						return;
					}
				}
				throw new Exception("The person window did not open.");
			});
		}
	}
}
