/*
 * Drives the running main window through its Company, Leave and Tasks menus, and checks each
 * dialog both on screen and in the database it writes to. Each test starts from a fresh data
 * folder and does its work inside the delegate given to Ui.RunMain. Each test closes the main
 * window itself at the end of that work, and the asserts run once Ui.RunMain has returned. OnList
 * chains the steps around a lookup list, so that one list is closed before the next is opened or a
 * table is read. Saved reads a table back over the main window's own connection and flattens it to
 * one string for a single Assert.Equal.
 */
using System;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;
using ApexCompanyCtls;
using ApexHRClasses;
using Xunit;

namespace InstantHR.Tests
{
	public class CompanyTests
	{
		/// <summary>
		/// Each row gives the menu path to a list, the dialog type that path must open and the
		/// table the list saves to. The test adds two names, renames the first and deletes the
		/// second, so one row named "Renamed" must remain.
		/// </summary>
		[Theory]
		[InlineData("Company|Departments...", typeof(frmDepartments), "Departments")]
		[InlineData("Company|Divisions...", typeof(frmDivisions), "Divisions")]
		[InlineData("Company|Locations...", typeof(frmLocations), "Locations")]
		[InlineData("Company|Shifts...", typeof(frmShifts), "Shifts")]
		[InlineData("Company|Choices|Certification Choices...", typeof(ApexPeopleCtls.frmCertifications), "Certifications")]
		[InlineData("Company|Choices|Employee Review Rating Choices...", typeof(ApexEmployeeCtls.frmEmployeeReviewRatings), "EmployeeReviewRatings")]
		[InlineData("Company|Choices|Employee Review Types...", typeof(ApexEmployeeCtls.frmEmployeeReviewTypes), "EmployeeReviewTypes")]
		[InlineData("Company|Choices|Employee Succession Stages...", typeof(ApexEmployeeCtls.frmEmployeeSuccessorStages), "SuccessionStages")]
		[InlineData("Company|Choices|Exit Interview Checklist...", typeof(ApexEmployeeCtls.frmChecklistExit), "ChecklistExitItems")]
		[InlineData("Company|Choices|Skill Choices...", typeof(ApexPeopleCtls.frmSkills), "Skills")]
		[InlineData("Company|Choices|Test Choices...", typeof(ApexPeopleCtls.frmTests), "Tests")]
		[InlineData("Company|Choices|Training Courses...", typeof(ApexPeopleCtls.frmTrainings), "Trainings")]
		[InlineData("Company|Choices|Unions...", typeof(ApexPeopleCtls.frmUnions), "Unions")]
		[InlineData("Company|Choices|EEOC Race Choices...", typeof(ApexRecruitmentCtls.frmRaces), "Races")]
		[InlineData("Company|Choices|EEOC Job Category Choices...", typeof(ApexRecruitmentCtls.frmJobCategories), "JobCategories")]
		[InlineData("Company|Choices|Form I-9 Status Choices...", typeof(ApexRecruitmentCtls.frmI9Statuses), "I9Statuses")]
		[InlineData("Company|Choices|Marital Status Choices...", typeof(ApexRecruitmentCtls.frmMaritalStatuses), "MaritalStatuses")]
		[InlineData("Todo|Company|OSHA Injury Type Choices...", typeof(ApexRecruitmentCtls.frmInjuryTypes), "InjuryTypes")]
		[InlineData("Todo|Company|OSHA Injury Result Choices...", typeof(ApexRecruitmentCtls.frmInjuryResults), "InjuryResults")]
		public void LookupListAddsRenamesAndDeletes(string menuPath, Type dialogType, string table)
		{
			Ui.NewDataFolder();
			string tShown = null;
			string tSaved = null;
			Ui.RunMain(delegate(frmMain oMain)
			{
				// The path is split at '|' into the caption of each menu level, e.g.
				// "Company|Choices|Skill Choices..." gives three captions.
				MenuItem oItem = Ui.Menu(oMain, menuPath.Split('|'));
				OnList(oItem, delegate(frmLookupList oList)
				{
					// Catches a menu item that opens the wrong list, which would otherwise still
					// pass the add, rename and delete steps below.
					Assert.IsType(dialogType, oList);
					Add(oList, "First");
					Add(oList, "Second");
					// Pick leaves only the named item selected, so btnChange and btnDelete act on
					// that one row.
					Pick(oList, "First");
					Ui.Find<TextBox>(oList, "txtName").Text = "Renamed";
					Click(oList, "btnChange");
					Pick(oList, "Second");
					// The reply is set before btnDelete is clicked, so the delete's confirmation
					// is answered Yes rather than left waiting.
					Ui.WhenShown<Form>(delegate(Form oAsk) { oAsk.DialogResult = DialogResult.Yes; });
					Click(oList, "btnDelete");
				}, delegate
				{
					// The list is opened a second time, so tShown reflects what a new dialog loads
					// rather than what the first one kept in memory.
					OnList(oItem, delegate(frmLookupList oList) { tShown = Names(oList); }, delegate
					{
						// This runs in the second OnList's after step, so both lists are closed
						// before the table is read and the main window is closed.
						tSaved = Saved(oMain, table);
						oMain.Close();
					});
				});
			});
			Assert.Equal("Renamed", tShown);
			Assert.Equal("Renamed", tSaved);
		}

		[Fact]
		public void LookupListRefusesEmptyName()
		{
			Ui.NewDataFolder();
			string tMessage = null;
			string tSaved = null;
			Ui.RunMain(delegate(frmMain oMain)
			{
				OnList(Ui.Menu(oMain, "Company", "Shifts..."), delegate(frmLookupList oList)
				{
					Ui.WhenShown<Form>(delegate(Form oMessage)
					{
						tMessage = oMessage.Text;
						oMessage.Close();
					});
					// A name of only spaces must be refused: the test expects a message box
					// captioned like the list, "Shifts", and an empty Shifts table, which Saved
					// reports as "".
					Add(oList, "  ");
				}, delegate
				{
					tSaved = Saved(oMain, "Shifts");
					oMain.Close();
				});
			});
			Assert.Equal("Shifts", tMessage);
			Assert.Equal("", tSaved);
		}

		[Fact]
		public void LookupListRefusesDeletingEntryPeopleHave()
		{
			Ui.NewDataFolder();
			string tSaved = null;
			Ui.RunMain(delegate(frmMain oMain)
			{
				OnList(Ui.Menu(oMain, "Company", "Divisions..."), delegate(frmLookupList oList)
				{
					Add(oList, "North");
					// The person takes the division's ID from a subquery, which works only because
					// North is the one row in Divisions at this point.
					Run(oMain, "INSERT INTO People (LastName, DivisionID) VALUES ('Smith', (SELECT ID FROM Divisions))");
					Ui.WhenShown<Form>(delegate(Form oMessage) { oMessage.Close(); });
					// The delete is expected to be refused with a message, which the handler above
					// closes; North must still be in the table afterwards.
					Click(oList, "btnDelete");
				}, delegate
				{
					tSaved = Saved(oMain, "Divisions");
					oMain.Close();
				});
			});
			Assert.Equal("North", tSaved);
		}

		[Fact]
		public void DepartmentAddedShowsInExplorerByDepartment()
		{
			Ui.NewDataFolder();
			bool fShown = false;
			Ui.RunMain(delegate(frmMain oMain)
			{
				ctlPeopleExplorer oExplorer = Ui.Find<ctlPeopleExplorer>(oMain, "ctlPeopleExplorer1");
				// The explorer is switched to the by-department view and requeried before the list
				// opens, so the check below tests whether adding a department refreshes a tree
				// that is already showing.
				oExplorer.View = PeopleViewEnum.ByDept;
				oExplorer.Requery();
				OnList(Ui.Menu(oMain, "Company", "Departments..."), delegate(frmLookupList oList)
				{
					Add(oList, "Research");
				}, delegate
				{
					// Only the tree's top-level nodes are searched; |= keeps fShown true once any
					// node is named "Research".
					foreach (TreeNode oNode in Ui.Find<TreeView>(oExplorer, "tvNav").Nodes)
					{
						fShown |= oNode.Text == "Research";
					}
					oMain.Close();
				});
			});
			Assert.True(fShown);
		}

		[Fact]
		public void PositionsKeepTitleAndPayRange()
		{
			Ui.NewDataFolder();
			string tShown = null;
			string tSaved = null;
			Ui.RunMain(delegate(frmMain oMain)
			{
				MenuItem oItem = Ui.Menu(oMain, "Company", "Positions...");
				OnList(oItem, delegate(frmLookupList oList)
				{
					// The pay range and period are set before Add, so they go into the new row.
					Ui.Find<NumericUpDown>(oList, "nudPayMin").Value = 12.5m;
					Ui.Find<NumericUpDown>(oList, "nudPayMax").Value = 18m;
					Ui.Find<ApexBaseCtls.ctlAxCombo>(oList, "cboPeriod").SelectedIndex = 0;
					Add(oList, "Clerk");
				}, delegate
				{
					OnList(oItem, delegate(frmLookupList oList) { tShown = Row(oList, 0); }, delegate
					{
						tSaved = Saved(oMain, "Positions", "Name, PayMin, PayMax, PeriodID");
						oMain.Close();
					});
				});
			});
			// The list shows the range as currency and the period by name, while the table keeps
			// the raw numbers and the period's ID. The test expects index 0 of cboPeriod to be
			// saved as PeriodID 1 and shown as "Hour".
			Assert.Equal("Clerk|$12.50 - $18.00|Hour", tShown);
			Assert.Equal("Clerk|12.5|18|1", tSaved);
		}

		[Fact]
		public void HolidaysKeepNameAndDate()
		{
			Ui.NewDataFolder();
			string tSaved = null;
			Ui.RunMain(delegate(frmMain oMain)
			{
				OnList(Ui.Menu(oMain, "Leave", "Holidays..."), delegate(frmLookupList oList)
				{
					Ui.Find<DateTimePicker>(oList, "dtpDate").Value = new DateTime(2025, 7, 4);
					Add(oList, "Independence Day");
				}, delegate
				{
					oMain.Connection.Open();
					try
					{
						// The row is found by its date through a parameter, since Saved can only
						// read whole columns; a date that was not kept gives no row and so an
						// empty string.
						tSaved = Convert.ToString(Data.Scalar(oMain.Connection, "SELECT Name FROM Holidays WHERE Date = @Date", "@Date", new DateTime(2025, 7, 4)));
					}
					finally
					{
						oMain.Connection.Close();
					}
					oMain.Close();
				});
			});
			Assert.Equal("Independence Day", tSaved);
		}

		/// <summary>
		/// With btnOK the typed name must be saved; with btnCancel the table must still hold "My
		/// Company", the name a new data folder is expected to start with.
		/// </summary>
		[Theory]
		[InlineData("btnOK", "Acme", "Acme")]
		[InlineData("btnCancel", "Acme", "My Company")]
		public void CompanySettingsOKSavesCancelDoesNot(string button, string company, string expected)
		{
			Ui.NewDataFolder();
			string tSaved = null;
			Ui.RunMain(delegate(frmMain oMain)
			{
				Ui.WhenShown<frmCompany>(delegate(frmCompany oForm)
				{
					Ui.Find<TextBox>(oForm, "txtCompany").Text = company;
					Ui.Find<TextBox>(oForm, "txtHRFolder").Text = "/tmp/hr";
					Ui.Find<Button>(oForm, button).PerformClick();
				});
				Ui.Menu(oMain, "Company", "Settings...").PerformClick();
				// The table is read straight after the menu click returns, with no OnList-style
				// chaining, so the settings dialog must already have been answered within the
				// click.
				tSaved = Saved(oMain, "Company", "Company");
				oMain.Close();
			});
			Assert.Equal(expected, tSaved);
		}

		[Fact]
		public void RemindersOpensOnRemindersTabAndSaves()
		{
			Ui.NewDataFolder();
			string tTab = null;
			string tSaved = null;
			Ui.RunMain(delegate(frmMain oMain)
			{
				Ui.WhenShown<frmCompany>(delegate(frmCompany oForm)
				{
					// The Tasks menu item opens the same frmCompany settings window, and the test
					// expects it to be showing the tpReminders tab already.
					tTab = Ui.Find<TabControl>(oForm, "tabSettings").SelectedTab.Name;
					Ui.Find<CheckBox>(oForm, "chkReminders").Checked = true;
					Ui.Find<NumericUpDown>(oForm, "nudReminderDays").Value = 7;
					Ui.Find<Button>(oForm, "btnOK").PerformClick();
				});
				Ui.Menu(oMain, "Tasks", "Enable / Disable Automatic Reminders...").PerformClick();
				tSaved = Saved(oMain, "Company", "Reminders, ReminderDays");
				oMain.Close();
			});
			Assert.Equal("tpReminders", tTab);
			// Reminders is a bool column, which Saved writes as 1 for true, so with ReminderDays 7
			// the row reads "1|7".
			Assert.Equal("1|7", tSaved);
		}

		//----- Helpers.

		/// <summary>
		/// Clicks the menu item, acts on the list dialog it shows and closes it, then runs after:
		/// once the click returned (a modal dialog) or once the act ran (a modeless one).
		/// </summary>
		private static void OnList(MenuItem item, Action<frmLookupList> act, MethodInvoker after)
		{
			// fActed and fReturned record which of the two paths has finished. Whichever finishes
			// second runs after, so after runs once either way, and never if the list does not
			// show.
			bool fActed = false;
			bool fReturned = false;
			Ui.WhenShown<frmLookupList>(delegate(frmLookupList oList)
			{
				act(oList);
				// The handler clicks btnClose itself, so act must leave the list ready to close.
				Click(oList, "btnClose");
				fActed = true;
				if (fReturned)
				{
					after();
				}
			});
			item.PerformClick();
			// This flag is set only after PerformClick returns. For a modal list the handler has
			// already run inside the click, fActed is true, and after runs here; for a modeless
			// list the handler runs later and calls after itself.
			fReturned = true;
			if (fActed)
			{
				after();
			}
		}

		private static void Click(Form form, string button)
		{
			Ui.Find<Button>(form, button).PerformClick();
		}

		private static void Add(frmLookupList list, string name)
		{
			Ui.Find<TextBox>(list, "txtName").Text = name;
			Click(list, "btnAdd");
		}

		private static void Pick(frmLookupList list, string name)
		{
			foreach (ListViewItem oItem in Ui.Find<ListView>(list, "lvwItems").Items)
			{
				// Every item is set, not only the match, so no earlier selection lingers; a name
				// that matches nothing leaves no item selected.
				oItem.Selected = oItem.Text == name;
			}
		}

		private static string Names(frmLookupList list)
		{
			string tNames = "";
			foreach (ListViewItem oItem in Ui.Find<ListView>(list, "lvwItems").Items)
			{
				// Names are joined by commas with none before the first, e.g. "First,Second"; an
				// empty list gives "".
				tNames += (tNames.Length > 0 ? "," : "") + oItem.Text;
			}
			return tNames;
		}

		private static string Row(frmLookupList list, int index)
		{
			string tRow = "";
			// Every subitem of the row is joined by '|', starting with the item's own text, e.g.
			// "Clerk|$12.50 - $18.00|Hour".
			foreach (ListViewItem.ListViewSubItem oCell in Ui.Find<ListView>(list, "lvwItems").Items[index].SubItems)
			{
				tRow += (tRow.Length > 0 ? "|" : "") + oCell.Text;
			}
			return tRow;
		}

		/// <summary>
		/// The rows of the table, their columns joined by '|', the rows by ','.
		/// </summary>
		private static string Saved(frmMain main, string table, string columns = "Name")
		{
			string tRows = "";
			var connection = main.Connection;
			// The connection is opened here and closed in the finally block, so it is closed again
			// even when the query throws.
			connection.Open();
			try
			{
				// Rows are ordered by ID, so the joined string has a fixed order to compare
				// against.
				foreach (System.Data.DataRow oRow in Data.Table(connection, "SELECT " + columns + " FROM " + table + " ORDER BY ID").Rows)
				{
					// Values within a row are joined by '|' and rows by ','. Bools become 1 or 0,
					// and nulls become "" through Convert.ToString. For example, Name "Clerk",
					// PayMin 12.5, PayMax 18 and PeriodID 1 give "Clerk|12.5|18|1".
					tRows += (tRows.Length > 0 ? "," : "") + string.Join("|", Array.ConvertAll(oRow.ItemArray, delegate(object o) { return Convert.ToString(o is bool ? ((bool) o ? 1 : 0) : o); }));
				}
			}
			finally
			{
				connection.Close();
			}
			return tRows;
		}

		private static void Run(frmMain main, string sql)
		{
			// Same open and close around the statement as Saved, for setup rows that the dialogs
			// themselves do not offer.
			var connection = main.Connection;
			connection.Open();
			try
			{
				Data.Execute(connection, sql);
			}
			finally
			{
				connection.Close();
			}
		}
	}
}
