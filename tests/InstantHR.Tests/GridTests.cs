/*
 * Checks the people grid, and the reports reached from it, against a SQLite database the test
 * writes and reads directly. Each test stores its fresh data folder in m_tFolder before anything
 * else. Sql opens InstantHR.db in that folder and creates the schema from sql/InstantHR.sql on
 * first use, and AddEmployee seeds people through it before the main window starts. OpenGrid and
 * Child find the grid window, and Headers maps header text to a column index for Type and
 * ClickCell. Answer and Control click a caption on the next message box and record its title in
 * m_tAsked for later asserts.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ApexBaseCtls;
using ApexReports;
using Mono.Data.Sqlite;
using Xunit;

namespace InstantHR.Tests
{
	public class GridTests
	{
		/// <summary>
		/// The data folder of the running test, set from Ui.NewDataFolder; Sql builds its file path
		/// from it, so it must be set first.
		/// </summary>
		private string m_tFolder;
		/// <summary>
		/// Title of the last box that Answer replied to; null until one is answered.
		/// </summary>
		private string m_tAsked;

		/// <summary>
		/// Runs sql on the test's database and returns the first value.
		/// </summary>
		private object Sql(string sql, params object[] args)
		{
			string tFile = Path.Combine(m_tFolder, "InstantHR.db");
			// Checked before the connection is opened, since opening a SQLite connection can
			// create an empty file.
			bool fNew = !File.Exists(tFile);
			using (SqliteConnection oConnection = new SqliteConnection("Data Source=" + tFile))
			{
				oConnection.Open();
				if (fNew)
				{
					// The schema script runs only for a file that did not exist before, so the
					// tables are in place before the first statement.
					new SqliteCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql/InstantHR.sql")), oConnection).ExecuteNonQuery();
				}
				SqliteCommand oCommand = new SqliteCommand(sql, oConnection);
				// args are read as name and value pairs, e.g. ("@F", "Ann", "@L", "Baker") adds @F
				// = "Ann" and @L = "Baker", so they must come in pairs.
				for (int i = 0; i < args.Length; i += 2)
				{
					oCommand.Parameters.AddWithValue((string) args[i], args[i + 1]);
				}
				// ExecuteScalar returns the first column of the first row, so a COUNT reads back
				// as a long and an empty result as null.
				return oCommand.ExecuteScalar();
			}
		}

		/// <summary>
		/// Adds an active employee; returns the ID.
		/// </summary>
		private int AddEmployee(string first, string last, bool hired)
		{
			// ListAs is written "Baker, Ann" and FullName "Ann Baker"; hired sets Hired, which
			// decides the button the grid offers for the row.
			Sql("INSERT INTO People (FirstName, LastName, ListAs, FullName, RoleMask, ActiveEmployee, Hired) VALUES (@F, @L, @A, @N, 1, 1, @H)",
				"@F", first, "@L", last, "@A", last + ", " + first, "@N", first + " " + last, "@H", hired);
			// MAX(ID) is the row just added, since nothing else writes between the two calls.
			return Convert.ToInt32(Sql("SELECT MAX(ID) FROM People"));
		}

		/// <summary>
		/// Opens the people grid from Employees > People Grid, or from the toolbar's button.
		/// </summary>
		private static frmPeopleGrid OpenGrid(frmMain oMain, bool fromToolbar = false)
		{
			if (fromToolbar)
			{
				ToolBar oToolBar = Ui.Find<ToolBar>(oMain, "toolBar1");
				foreach (ToolBarButton oButton in oToolBar.Buttons)
				{
					// The button is matched by its tooltip exactly as that text is written.
					if (oButton.ToolTipText == "Open People Gird")
					{
						// ToolBar raises ButtonClick only from its protected OnButtonClick, so
						// reflection calls it with this button, as a click would.
						typeof(ToolBar).GetMethod("OnButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oToolBar, new object[] { new ToolBarButtonClickEventArgs(oButton) });
					}
				}
			}
			else
			{
				Ui.Menu(oMain, "Employees", "People Grid...").PerformClick();
			}
			// Both paths end the same way: Child throws if no grid window shows.
			return Child<frmPeopleGrid>(oMain);
		}

		/// <summary>
		/// The main window's shown window of type T.
		/// </summary>
		private static T Child<T>(frmMain oMain) where T : Form
		{
			// Only a visible MDI child of type T counts, so a hidden one left from earlier is
			// skipped.
			foreach (Form oForm in oMain.MdiChildren)
			{
				if (oForm is T && oForm.Visible)
				{
					return (T) oForm;
				}
			}
			throw new Exception(typeof(T).Name + " did not show.");
		}

		private static string[] Headers(ctlPeopleGrid oGrid)
		{
			ArrayList rgHeaders = new ArrayList();
			// Header texts follow ColumnStyles order, so an index into the array is the column
			// number DataGridCell takes; a missing header gives -1 from Array.IndexOf.
			foreach (DataGridColumnStyle oStyle in oGrid.ColumnStyles)
			{
				rgHeaders.Add(oStyle.HeaderText);
			}
			return (string[]) rgHeaders.ToArray(typeof(string));
		}

		/// <summary>
		/// Types text into a cell of the grid as its user does, and leaves the cell unless told to stay.
		/// </summary>
		private static void Type(ctlPeopleGrid oGrid, int row, string header, string text, bool stay = false)
		{
			int iColumn = Array.IndexOf(Headers(oGrid), header);
			DataGridTextBoxColumn oStyle = (DataGridTextBoxColumn) oGrid.ColumnStyles[iColumn];
			// Making the cell current brings up its edit box, and the text goes straight into the
			// column style's TextBox, as typing would put it.
			oGrid.DataGrid.CurrentCell = new DataGridCell(row, iColumn);
			oStyle.TextBox.Text = text;
			if (!stay)
			{
				// Moving to column 0 of the same row ends the edit and commits the text; with stay
				// set, the edit is left open and uncommitted.
				oGrid.DataGrid.CurrentCell = new DataGridCell(row, 0);
			}
		}

		/// <summary>
		/// Clicks the middle of a cell (on the people grid, column 1 is the row's open button).
		/// </summary>
		internal static void ClickCell(DataGrid oGrid, int row, int column)
		{
			Rectangle oCell = oGrid.GetCellBounds(row, column);
			// A single left-button click at the centre of the cell's bounds.
			MouseEventArgs oArgs = new MouseEventArgs(MouseButtons.Left, 1, oCell.X + oCell.Width / 2, oCell.Y + oCell.Height / 2, 0);
			foreach (string tEvent in new string[] { "OnMouseDown", "OnMouseUp" })
			{
				// OnMouseDown and OnMouseUp are protected, so reflection raises them in that
				// order, as a real click would reach the grid.
				typeof(Control).GetMethod(tEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oGrid, new object[] { oArgs });
			}
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void PeopleGridShowsPeopleWithTemplateColumns(bool fromToolbar)
		{
			m_tFolder = Ui.NewDataFolder();
			string[] rgHeaders = null;
			ArrayList rgPeople = new ArrayList();
			AddEmployee("Ann", "Baker", true);
			AddEmployee("Carl", "Dunn", false);
			Ui.StartMain(delegate(frmMain oMain)
			{
				ctlPeopleGrid oGrid = Ui.Find<ctlPeopleGrid>(OpenGrid(oMain, fromToolbar), "ctlPeopleGrid1");
				rgHeaders = Headers(oGrid);
				foreach (DataRow oRow in oGrid.Rows)
				{
					// Buttons tells which button a row offers: the test expects "Other" for Ann,
					// who is hired, and "Hire" for Carl, who is not.
					rgPeople.Add(oRow["Person"] + " " + ((ButtonCell2) oRow["PersonID2"]).Buttons);
				}
			});
			// The first three columns carry no header; the default template then shows Work Email,
			// Work Phone and Department.
			Assert.Equal(new string[] { "", "", "", "Work Email", "Work Phone", "Department" }, rgHeaders);
			Assert.Equal(new object[] { "Baker, Ann Other", "Dunn, Carl Hire" }, rgPeople.ToArray());
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void EditedCellIsSavedByApplyOrWhenClosingAsksToSave(bool closeInstead)
		{
			m_tFolder = Ui.NewDataFolder();
			bool fDirty = false;
			AddEmployee("Ann", "Baker", true);
			Ui.StartMain(delegate(frmMain oMain)
			{
				frmPeopleGrid oForm = OpenGrid(oMain);
				ctlPeopleGrid oGrid = Ui.Find<ctlPeopleGrid>(oForm, "ctlPeopleGrid1");
				// Apply lights while the cell is still being typed in, so the close box asks too.
				Type(oGrid, 0, "Work Email", "ann@example.com", true);
				// Read while the edit is still open, before either path is taken.
				fDirty = Ui.Find<Button>(oForm, "btnSave").Enabled;
				if (closeInstead)
				{
					// The reply is set before Close, so the form's question about saving is
					// answered Yes.
					Answer("Yes");
					oForm.Close();
				}
				else
				{
					Ui.Find<Button>(oForm, "btnSave").PerformClick();
				}
			});
			Assert.True(fDirty);
			Assert.Equal("ann@example.com", Sql("SELECT WorkEmail FROM People"));
		}

		[Fact]
		public void ClickingFromCellToCellOfAColumnLeavesApplyGrey()
		{
			m_tFolder = Ui.NewDataFolder();
			AddEmployee("Ann", "Baker", true);
			AddEmployee("Bob", "Brown", true);
			// Each phone ends in the person's ID, e.g. ID 1 gives "555-0101", so the two cells
			// start with different text.
			Sql("UPDATE People SET WorkPhone = '555-010' || ID");
			// Starts true, so the assert fails if the check is never reached.
			bool fDirty = true;
			Ui.StartMain(delegate(frmMain oMain)
			{
				frmPeopleGrid oForm = OpenGrid(oMain);
				ctlPeopleGrid oGrid = Ui.Find<ctlPeopleGrid>(oForm, "ctlPeopleGrid1");
				int iColumn = Array.IndexOf(Headers(oGrid), "Work Phone");
				// Clicking one cell and then the same column's cell in the next row only moves the
				// cursor, so btnSave must stay disabled.
				ClickCell(oGrid.DataGrid, 0, iColumn);
				ClickCell(oGrid.DataGrid, 1, iColumn);
				fDirty = Ui.Find<Button>(oForm, "btnSave").Enabled;
				// Where Apply is lit, closing the program would ask.
				Ui.Find<Button>(oForm, "btnSave").PerformClick();
			});
			Assert.False(fDirty);
		}

		[Fact]
		public void DepartmentPickedLightsApplySoTheCloseBoxAsksToSave()
		{
			m_tFolder = Ui.NewDataFolder();
			AddEmployee("Ann", "Baker", true);
			Sql("INSERT INTO Departments (Name) VALUES ('Sales')");
			Ui.StartMain(delegate(frmMain oMain)
			{
				frmPeopleGrid oForm = OpenGrid(oMain);
				ctlPeopleGrid oGrid = Ui.Find<ctlPeopleGrid>(oForm, "ctlPeopleGrid1");
				// Making the Department cell current brings up the grid's combo for it.
				oGrid.DataGrid.CurrentCell = new DataGridCell(0, Array.IndexOf(Headers(oGrid), "Department"));
				foreach (Control oCombo in oGrid.DataGrid.Controls)
				{
					if (oCombo is ComboBox && oCombo.Visible)
					{
						// Picked from the list, as its user does.
						((ComboBox) oCombo).SelectedIndex = 0;
						// Setting SelectedIndex in code does not raise SelectionChangeCommitted,
						// so its protected handler is invoked as a user's pick would invoke it.
						typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oCombo, new object[] { EventArgs.Empty });
					}
				}
				Answer("Yes");
				oForm.Close();
			});
			// Sales is the one department, expected to have ID 1.
			Assert.Equal(1, Convert.ToInt32(Sql("SELECT DepartmentID FROM People")));
		}

		/// <summary>
		/// Each column shows its header and the field of the cell under it.
		/// </summary>
		[Theory]
		[InlineData("27 15", "Mobile Phone=15 Home Phone=27")]
		[InlineData("41 42 66 67 68", "Insurance Expires=42 Military Service Mask=41 Compensation=66 Commission Employee=67 Successor Names=68")]
		public void SelectColumnsShowsTheChosenTemplate(string fieldIDs, string expected)
		{
			m_tFolder = Ui.NewDataFolder();
			AddEmployee("Ann", "Baker", true);
			// Template 2, "Phones", is seeded with this row's field IDs, so picking it fills the
			// grid with those fields.
			Sql("INSERT INTO ReportTemplates (ID, Template) VALUES (2, 'Phones')");
			foreach (string tID in fieldIDs.Split(' '))
			{
				Sql("INSERT INTO ReportTemplateFields (TemplateID, FieldID) VALUES (2, @F)", "@F", int.Parse(tID));
			}
			string tTitle = null;
			string tSeen = "";
			Ui.StartMain(delegate(frmMain oMain)
			{
				frmPeopleGrid oForm = OpenGrid(oMain);
				Ui.WhenShown<ApexCompanyCtls.frmGridTemplate>(delegate(ApexCompanyCtls.frmGridTemplate oPick)
				{
					ListBox lstTemplates = Ui.Find<ListBox>(oPick, "lstTemplates");
					lstTemplates.SelectedIndex = lstTemplates.FindStringExact("Phones");
					Ui.Find<Button>(oPick, "btnOK").PerformClick();
				});
				Ui.Find<Button>(oForm, "Custom").PerformClick();
				tTitle = oForm.Text;
				ctlPeopleGrid oGrid = Ui.Find<ctlPeopleGrid>(oForm, "ctlPeopleGrid1");
				// Columns before index 3 are the fixed ones. Each later column's cell in row 0 is
				// a PossibleReadOnlyCell, whose ColumnID names the field it shows.
				for (int i = 3; i < oGrid.ColumnStyles.Count; i++)
				{
					DataGridColumnStyle oStyle = oGrid.ColumnStyles[i];
					tSeen += " " + oStyle.HeaderText + "=" + ((ApexBaseClasses.PossibleReadOnlyCell) oGrid.Rows[0][oStyle.MappingName]).ColumnID;
				}
			});
			Assert.Equal("People Grid - Phones", tTitle);
			// The expected order can differ from the order the IDs were inserted. For example, "27
			// 15" shows Mobile Phone (15) before Home Phone (27), so the test pins the grid's own
			// column order.
			Assert.Equal(expected, tSeen.Trim());
		}

		[Fact]
		public void EmployeeProfileFromTheGridNamesTheCurrentRowsPerson()
		{
			m_tFolder = Ui.NewDataFolder();
			AddEmployee("Ann", "Baker", true);
			int nID = AddEmployee("Bob", "Brown", true);
			int nSeen = 0;
			Ui.StartMain(delegate(frmMain oMain)
			{
				ctlPeopleGrid oGrid = Ui.Find<ctlPeopleGrid>(OpenGrid(oMain), "ctlPeopleGrid1");
				// The cursor is put on row 1, Bob's, so the report's filter should open with him
				// already chosen.
				oGrid.DataGrid.CurrentCell = new DataGridCell(1, Array.IndexOf(Headers(oGrid), "Work Email"));
				Ui.WhenShown<frmFilterEmployeeProfile>(delegate(frmFilterEmployeeProfile oFilter)
				{
					// SelectedInt is the person ID the combo holds; the filter is closed without
					// running the report.
					nSeen = Ui.Find<ctlAxCombo>(oFilter, "cboPerson").SelectedInt;
					oFilter.Close();
				});
				Ui.Menu(oMain, "Reports", "Employee Profile...").PerformClick();
			});
			Assert.Equal(nID, nSeen);
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void RosterShowsItsRowsInTheViewer(bool fromGrid)
		{
			m_tFolder = Ui.NewDataFolder();
			AddEmployee("Ann", "Baker", true);
			// Phone and extension are stored apart, and the roster is expected to join them as
			// "555-1234 x 22".
			Sql("UPDATE People SET WorkPhone = '555-1234', Extension = '22'");
			string tTitle = null;
			object[] rgRow = null;
			bool fPrintDialog = false;
			Ui.StartMain(delegate(frmMain oMain)
			{
				if (fromGrid)
				{
					Ui.Find<Button>(OpenGrid(oMain), "btnPreviewReport").PerformClick();
				}
				else
				{
					// From the menu the filter window comes first and its Preview opens the
					// viewer; from the grid, btnPreviewReport opens the viewer directly.
					Ui.WhenShown<frmTabularReportFilter>(delegate(frmTabularReportFilter oFilter) { Ui.Find<Button>(oFilter, "btnPreview").PerformClick(); });
					Ui.Menu(oMain, "Reports", "Roster...").PerformClick();
				}
				frmReportViewer oViewer = Child<frmReportViewer>(oMain);
				tTitle = oViewer.Text;
				rgRow = oViewer.Rows.Rows[0].ItemArray;
				// There is no printer here: the print dialog is seen, then cancelled.
				Ui.WhenShown<Form>(delegate(Form oDialog)
				{
					// The print dialog is recognised by a control captioned "Print to file".
					fPrintDialog = Control(oDialog, "Print to file") != null;
					((Button) Control(oDialog, "Cancel")).PerformClick();
				});
				Ui.Find<Button>(oViewer, "btnPrint").PerformClick();
			});
			Assert.True(fPrintDialog);
			Assert.Equal("Roster", tTitle);
			// The roster row must hold the name, an empty column, the joined work phone and
			// another empty column.
			Assert.Equal(new object[] { "Baker, Ann", "", "555-1234 x 22", "" }, rgRow);
		}

		[Fact]
		public void CustomizedTabularReportIsSavedIntoTheMenuAndShowsItsRows()
		{
			m_tFolder = Ui.NewDataFolder();
			AddEmployee("Ann", "Baker", true);
			Sql("UPDATE People SET MobilePhone = '555-0001'");
			object[] rgRow = null;
			Ui.StartMain(delegate(frmMain oMain)
			{
				Ui.WhenShown<frmTabularReportFilter>(delegate(frmTabularReportFilter oFilter)
				{
					Ui.Find<TextBox>(oFilter, "txtName").Text = "Mobiles";
					CheckedListBox lstFields = Ui.Find<CheckedListBox>(oFilter, "lstFields");
					// Only Mobile Phone is ticked, so the saved report must show the name and that
					// one field.
					lstFields.SetItemChecked(lstFields.FindStringExact("Mobile Phone"), true);
					Ui.Find<Button>(oFilter, "btnSave").PerformClick();
					Ui.Find<Button>(oFilter, "btnClose").PerformClick();
				});
				// Saving is expected to add "Mobiles" under Custom Tabular Reports, and the second
				// menu click opens that report through its filter's Preview.
				Ui.Menu(oMain, "Reports", "Custom Tabular Reports", "Customize Tabular Report...").PerformClick();
				Ui.WhenShown<frmTabularReportFilter>(delegate(frmTabularReportFilter oFilter) { Ui.Find<Button>(oFilter, "btnPreview").PerformClick(); });
				Ui.Menu(oMain, "Reports", "Custom Tabular Reports", "Mobiles").PerformClick();
				rgRow = Child<frmReportViewer>(oMain).Rows.Rows[0].ItemArray;
			});
			Assert.Equal(new object[] { "Baker, Ann", "555-0001" }, rgRow);
		}

		/// <summary>
		/// Saving under the new name "Cells" must replace the "Mobiles" menu item and keep the
		/// template's one field. Deleting, after a Yes to the question, must remove both the item
		/// and its field rows.
		/// </summary>
		[Theory]
		[InlineData("btnSave", "Cells")]
		[InlineData("btnDelete", null)]
		public void SavedTemplateIsRenamedOrDeleted(string button, string menuAfter)
		{
			m_tFolder = Ui.NewDataFolder();
			Sql("INSERT INTO ReportTemplates (ID, Template) VALUES (2, 'Mobiles')");
			Sql("INSERT INTO ReportTemplateFields (TemplateID, FieldID) VALUES (2, 15)");
			ArrayList rgMenu = new ArrayList();
			Ui.StartMain(delegate(frmMain oMain)
			{
				Ui.WhenShown<frmTabularReportFilter>(delegate(frmTabularReportFilter oFilter)
				{
					Ui.Find<TextBox>(oFilter, "txtName").Text = "Cells";
					if (button == "btnDelete")
					{
						// Set before the button is clicked, since the delete asks first.
						Answer("Yes");
					}
					Ui.Find<Button>(oFilter, button).PerformClick();
					oFilter.Close();
				});
				Ui.Menu(oMain, "Reports", "Custom Tabular Reports", "Mobiles").PerformClick();
				foreach (MenuItem oItem in Ui.Menu(oMain, "Reports", "Custom Tabular Reports").MenuItems)
				{
					rgMenu.Add(oItem.Text);
				}
			});
			Assert.DoesNotContain("Mobiles", rgMenu.ToArray());
			Assert.Equal(menuAfter != null, rgMenu.Contains(menuAfter));
			// COUNT(*) comes back as a long, hence 1L and 0L.
			Assert.Equal(menuAfter != null ? 1L : 0L, Sql("SELECT COUNT(*) FROM ReportTemplateFields WHERE TemplateID = 2"));
		}

		[Theory]
		[InlineData("555-1234 x 22", "555-1234", "22")]
		[InlineData("555-9999", "555-9999", "")]
		public void CombinedWorkPhoneIsSavedSplitAtTheX(string text, string phone, string extension)
		{
			m_tFolder = Ui.NewDataFolder();
			AddEmployee("Ann", "Baker", true);
			Ui.StartMain(delegate(frmMain oMain)
			{
				frmPeopleGrid oForm = OpenGrid(oMain);
				// Type leaves the cell, so the text is committed before btnSave is clicked.
				Type(Ui.Find<ctlPeopleGrid>(oForm, "ctlPeopleGrid1"), 0, "Work Phone", text);
				Ui.Find<Button>(oForm, "btnSave").PerformClick();
			});
			// The text before " x " must go to WorkPhone and the text after it to Extension;
			// without an x, Extension is "".
			Assert.Equal(phone, Sql("SELECT WorkPhone FROM People"));
			Assert.Equal(extension, Sql("SELECT Extension FROM People"));
		}

		[Fact]
		public void RowLockedByAPersonWindowRefusesEdits()
		{
			m_tFolder = Ui.NewDataFolder();
			int nPersonID = AddEmployee("Ann", "Baker", true);
			bool fDirty = true;
			Ui.StartMain(delegate(frmMain oMain)
			{
				frmPeopleGrid oForm = OpenGrid(oMain);
				oForm.LockRowInGrid(nPersonID);
				// With the row locked, the edit must be refused with a box titled "Close Person",
				// answered OK, which leaves btnSave disabled and WorkEmail empty.
				Answer("OK");
				Type(Ui.Find<ctlPeopleGrid>(oForm, "ctlPeopleGrid1"), 0, "Work Email", "ann@example.com");
				fDirty = Ui.Find<Button>(oForm, "btnSave").Enabled;
			});
			Assert.Equal("Close Person", m_tAsked);
			Assert.False(fDirty);
			Assert.Equal("", Sql("SELECT WorkEmail FROM People"));
		}

		[Fact]
		public void ClickOnALockedCellWarnsOnce()
		{
			m_tFolder = Ui.NewDataFolder();
			int nPersonID = AddEmployee("Ann", "Baker", true);
			int nWarned = 0;
			Ui.StartMain(delegate(frmMain oMain)
			{
				frmPeopleGrid oForm = OpenGrid(oMain);
				oForm.LockRowInGrid(nPersonID);
				ctlPeopleGrid oGrid = Ui.Find<ctlPeopleGrid>(oForm, "ctlPeopleGrid1");
				// Each warning is counted and answered; the box shown after the click ends the answering.
				MethodInvoker fnAnswer = null;
				// fnAnswer sets a handler for one box. After each "Close Person" box the handler
				// sets itself again, so every such warning is counted, while any other box is
				// clicked OK and ends the chain.
				fnAnswer = delegate
				{
					Ui.WhenShown<Form>(delegate(Form oBox)
					{
						if (oBox.Text == "Close Person")
						{
							nWarned++;
							fnAnswer();
						}
						((Button) Control(oBox, "OK")).PerformClick();
					});
				};
				fnAnswer();
				ClickCell(oGrid.DataGrid, 0, Array.IndexOf(Headers(oGrid), "Work Phone"));
				// The test's own "Clicked" box comes after any warnings from the click and ends
				// the chain, so a second warning would make nWarned 2.
				MessageBox.Show("Clicked");
			});
			Assert.Equal(1, nWarned);
		}

		[Fact]
		public void PersonOpenedTwiceAndClosedLeavesItsRowEditable()
		{
			m_tFolder = Ui.NewDataFolder();
			int nPersonID = AddEmployee("Ann", "Baker", true);
			Ui.StartMain(delegate(frmMain oMain)
			{
				PersonTests.Open(oMain, nPersonID);
				// Ann is opened twice and the window from the second Open is closed; her row must
				// then still accept the edit.
				PersonTests.Click(PersonTests.Open(oMain, nPersonID), "btnClose");
				frmPeopleGrid oForm = OpenGrid(oMain);
				// A refused edit would warn "Close Person", which has no Yes.
				Answer("Yes");
				Type(Ui.Find<ctlPeopleGrid>(oForm, "ctlPeopleGrid1"), 0, "Work Email", "ann@example.com");
				Ui.Find<Button>(oForm, "btnClose").PerformClick();
			});
			Assert.Equal("ann@example.com", Sql("SELECT WorkEmail FROM People"));
		}

		[Fact]
		public void OpeningAPersonWithUnsavedGridEditsAsksToSaveFirst()
		{
			m_tFolder = Ui.NewDataFolder();
			AddEmployee("Ann", "Baker", true);
			bool fDirty = false;
			string tAsked = null;
			Ui.StartMain(delegate(frmMain oMain)
			{
				frmPeopleGrid oForm = OpenGrid(oMain);
				ctlPeopleGrid oGrid = Ui.Find<ctlPeopleGrid>(oForm, "ctlPeopleGrid1");
				Type(oGrid, 0, "Work Email", "ann@example.com");
				Answer("No");
				// The click on column 1 must first ask "Changes Not Saved"; answered No, the edit
				// stays unsaved and btnSave stays enabled.
				ClickCell(oGrid.DataGrid, 0, 1);
				fDirty = Ui.Find<Button>(oForm, "btnSave").Enabled;
				tAsked = m_tAsked;
				// Closing the program asks again.
				Answer("No");
			});
			Assert.Equal("Changes Not Saved", tAsked);
			Assert.True(fDirty);
		}

		/// <summary>
		/// The control under root whose caption is text, '&' ignored.
		/// </summary>
		private static Control Control(Control root, string text)
		{
			foreach (Control oControl in root.Controls)
			{
				// '&' is stripped, so a caption with a mnemonic such as "&Yes" matches "Yes"; root
				// itself is never tested.
				if (oControl.Text.Replace("&", "") == text)
				{
					return oControl;
				}
				// The search is depth first, covering a child's whole subtree before its next
				// sibling, and returns null when nothing matches.
				Control oFound = Control(oControl, text);
				if (oFound != null)
				{
					return oFound;
				}
			}
			return null;
		}

		/// <summary>
		/// Clicks the button of that caption on the next message box, and keeps its caption in
		/// m_tAsked.
		/// </summary>
		private void Answer(string button)
		{
			Ui.WhenShown<Form>(delegate(Form oBox)
			{
				// Each handler serves one box: it keeps the title first and then clicks the named
				// button.
				m_tAsked = oBox.Text;
				((Button) Control(oBox, button)).PerformClick();
			});
		}

		/// <summary>
		/// Presses and releases the mouse over the given point of the grid, as its user does.
		/// </summary>
		private static void ClickGrid(DataGrid oGrid, System.Drawing.Point oPoint)
		{
			MouseEventArgs oArgs = new MouseEventArgs(MouseButtons.Left, 1, oPoint.X, oPoint.Y, 0);
			// Unlike ClickCell, this moves the pointer over the point first and takes an exact
			// point rather than a cell's centre.
			foreach (string tMethod in new string[] { "OnMouseMove", "OnMouseDown", "OnMouseUp" })
			{
				typeof(Control).GetMethod(tMethod, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(oGrid, new object[] { oArgs });
			}
		}

		[Fact]
		public void HireButtonOfARowHiresThePerson()
		{
			m_tFolder = Ui.NewDataFolder();
			int nID = AddEmployee("Carl", "Dunn", false);
			Sql("INSERT INTO Positions (Name) VALUES ('Clerk')");
			Ui.StartMain(delegate(frmMain oMain)
			{
				ctlPeopleGrid oGrid = Ui.Find<ctlPeopleGrid>(OpenGrid(oMain), "ctlPeopleGrid1");
				Ui.WhenShown<ApexEmployeeCtls.frmHire>(delegate(ApexEmployeeCtls.frmHire oHire)
				{
					Ui.Find<ctlAxCombo>(oHire, "cboPositionID").Text = "Clerk";
					Ui.Find<Button>(oHire, "btnOK").PerformClick();
				});
				// The click lands 5 pixels inside the top-left corner of cell (0,2), where the
				// row's Hire button is expected.
				System.Drawing.Rectangle oCell = oGrid.DataGrid.GetCellBounds(0, 2);
				ClickGrid(oGrid.DataGrid, new System.Drawing.Point(oCell.X + 5, oCell.Y + 5));
				// Once the person is hired, the row must offer "Other" instead of "Hire".
				Assert.Equal("Other", ((ButtonCell2) oGrid.Rows[0]["PersonID2"]).Buttons.ToString());
			});
			// The joins need an EmployeePositions row linking Carl to Clerk; "1 1 Clerk" means
			// hired, active and in that position.
			Assert.Equal("1 1 Clerk", Sql("SELECT p.Hired || ' ' || p.ActiveEmployee || ' ' || j.Name FROM People p JOIN EmployeePositions e ON e.PersonID = p.ID JOIN Positions j ON j.ID = e.PositionID WHERE p.ID = " + nID));
		}
	}
}
