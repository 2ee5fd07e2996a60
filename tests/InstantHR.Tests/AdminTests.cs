/*
 * Drives whole workflows through the main window's menus and dialogs, then checks stored rows or
 * the text shown. The workflows are the startup wizard with an employee import, a rejected import,
 * a restricted security group, backup and reconnect, a payroll export and mail merge. Each test
 * starts from a new data folder and writes its in-dialog steps before the click that opens that
 * dialog. Message reads a message box's caption and text, and CloseAfterMessage ends a run that
 * must wait out one message box.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ApexBOs;
using ApexCompanyCtls;
using ApexSecurity;
using ApexWizards;
using Xunit;

namespace InstantHR.Tests
{
	public class AdminTests
	{
		/// <summary>
		/// A header row plus three people. Bob's last name is quoted because it holds a comma, so
		/// the file has three people with 'Baker, Jr' as one field.
		/// </summary>
		private const string People = "First Name,Last Name,Work City\nAnn,Adams,Dover\nBob,\"Baker, Jr\",Hull\nCy,Cole,Dover\n";

		[Fact]
		public void NewDatabaseOpensWizardWhoseImportStepImportsThreePeople()
		{
			string tFile = Path.Combine(Ui.NewDataFolder(true), "people.csv");
			File.WriteAllText(tFile, People);
			// Fills in the company name and two departments, one per line, and chooses import as
			// the way to add employees. The import dialog's file and OK are written before Next is
			// clicked four times through the remaining pages.
			Ui.WhenShown<frmCWizard>(delegate(frmCWizard oWizard)
			{
				Ui.Find<TextBox>(oWizard, "txtCompany").Text = "Acme";
				Ui.Find<TextBox>(oWizard, "txtDepartments").Text = "Sales\r\nShop";
				Ui.Find<RadioButton>(oWizard, "rbEmployees_Import").Checked = true;
				Ui.WhenShown<frmEmployeeImport>(delegate(frmEmployeeImport oImport)
				{
					Ui.Find<TextBox>(oImport, "txtFile").Text = tFile;
					Ui.Find<Button>(oImport, "btnOK").PerformClick();
				});
				for (int i = 0; i < 4; i++)
				{
					Ui.Find<Button>(oWizard, "btnNext").PerformClick();
				}
			});
			Ui.RunMain(CloseAfterMessage);
			// Ordering by ListAs makes the joined string stable. 'Baker, Jr, Bob' shows ListAs is
			// last name, a comma, then first name, with the quoted comma kept.
			Assert.Equal("Adams, Ann|Baker, Jr, Bob|Cole, Cy", Ui.Sql("SELECT group_concat(ListAs, '|') FROM (SELECT ListAs FROM People WHERE ActiveEmployee = 1 AND WorkCity <> '' ORDER BY ListAs)"));
			// Expects the company name, ShowWizardOnStartup off as 0, and 2 departments, one for
			// each line typed.
			Assert.Equal("Acme|0|2", Ui.Sql("SELECT Company || '|' || ShowWizardOnStartup || '|' || (SELECT COUNT(*) FROM Departments) FROM Company"));
		}

		[Fact]
		public void ImportOfRowWithoutLastNameSaysRowAndImportsNothing()
		{
			string tFile = Path.Combine(Ui.NewDataFolder(), "people.csv");
			// Turning 'Cy,Cole' into 'Cy,' blanks the last name on the fourth line, counting the
			// header, which the message must name as Row 4.
			File.WriteAllText(tFile, People.Replace("Cy,Cole", "Cy,"));
			string tMessage = null;
			Ui.StartMain(delegate(frmMain oMain)
			{
				Ui.WhenShown<frmEmployeeImport>(delegate(frmEmployeeImport oImport)
				{
					Ui.Find<TextBox>(oImport, "txtFile").Text = tFile;
					Ui.WhenShown<Form>(delegate(Form oBox)
					{
						tMessage = Message(oBox);
						oBox.Close();
						oImport.Close();
					});
					Ui.Find<Button>(oImport, "btnOK").PerformClick();
				});
				Ui.Menu(oMain, "Employees", "Import Employees...").PerformClick();
			});
			Assert.Contains("Row 4 ", tMessage);
			// Zero People rows means the two valid rows before the bad one were not kept either.
			Assert.Equal(0L, Ui.Sql("SELECT COUNT(*) FROM People"));
		}

		[Fact]
		public void RestrictedGroupStopsItsMemberAddingAnEmployee()
		{
			Ui.NewDataFolder();
			string tMessage = null;
			Ui.StartMain(delegate(frmMain oMain)
			{
				Ui.WhenShown<frmSecurityGroups>(delegate(frmSecurityGroups oForm)
				{
					Ui.Find<TextBox>(oForm, "txtName").Text = "Clerks";
					Ui.Find<Button>(oForm, "btnAdd").PerformClick();
					foreach (ListViewItem oItem in Ui.Find<ListView>(oForm, "lvwRights").Items)
					{
						oItem.Selected = (int) oItem.Tag == (int) PermissionObjectEnum.PeopleTable;
					}
					Ui.Find<CheckBox>(oForm, "chkRead").Checked = true;
					// The current Windows user becomes a member, so the same session is under the
					// restricted group when Add Employee is tried.
					Ui.Find<TextBox>(oForm, "txtLogin").Text = Environment.UserName;
					Ui.Find<Button>(oForm, "btnAddLogin").PerformClick();
					Ui.Find<Button>(oForm, "btnClose").PerformClick();
				});
				Ui.Menu(oMain, "Company", "Security...").PerformClick();
				Ui.WhenShown<Form>(delegate(Form oBox)
				{
					tMessage = Message(oBox);
					oBox.Close();
				});
				Ui.Menu(oMain, "Employees", "Add Employee...").PerformClick();
			});
			Assert.Equal("Permission Denied: You lack create employee permission.", tMessage);
			// The joins tie group, permission and login together; the expected Rights value with
			// only Read ticked is 1.
			Assert.Equal("Clerks|1", Ui.Sql("SELECT g.Name || '|' || p.Rights FROM SecurityGroups g JOIN SecurityGroupPermissions p ON p.GroupID = g.ID JOIN Logins l ON l.GroupID = g.ID"));
		}

		[Fact]
		public void BackupOpensAsADatabase()
		{
			Ui.NewDataFolder();
			Ui.Sql("UPDATE Company SET Company = 'Backed Up'");
			// Built from today's date as year-month-day, the name the logon step types to reach
			// the backup.
			string tBackup = "InstantHR-Backup-" + DateTime.Today.ToString("yyyy-MM-dd");
			object oCompany = null;
			Ui.StartMain(delegate(frmMain oMain)
			{
				Ui.WhenShown<frmBackup>(delegate(frmBackup oBackup)
				{
					Ui.WhenShown<Form>(delegate(Form oBox) { oBox.Close(); });
					Ui.Find<Button>(oBackup, "btnOK").PerformClick();
				});
				Ui.Menu(oMain, "File", "Back Up Database...").PerformClick();
				Ui.WhenShown<frmLogon>(delegate(frmLogon oLogon)
				{
					Ui.Find<TextBox>(oLogon, "txtDatabase").Text = tBackup;
					Ui.Find<Button>(oLogon, "btnConnect").PerformClick();
				});
				Ui.Menu(oMain, "File", "Reconnect to Database...").PerformClick();
				oMain.Connection.Open();
				try
				{
					// The connection is open only for this scalar query and is closed in finally
					// even if it throws.
					oCompany = Data.Scalar(oMain.Connection, "SELECT Company FROM Company");
				}
				finally
				{
					oMain.Connection.Close();
				}
			});
			Assert.Equal("Backed Up", oCompany);
		}

		[Fact]
		public void ExportListsItsFieldsForTheChosenPeople()
		{
			Ui.NewDataFolder();
			// Cole and Adams are active in department 1; Baker has DepartmentID 0 and Drew is
			// inactive. Cole's city contains the separator.
			Ui.Sql("INSERT INTO Departments (ID, Name) VALUES (1, 'Sales'); INSERT INTO People (LastName, ListAs, WorkCity, RoleMask, ActiveEmployee, DepartmentID) VALUES " +
				"('Cole', 'Cole', 'Hull; East', 1, 1, 1), ('Adams', 'Adams', 'Dover', 1, 1, 1), ('Baker', 'Baker', 'York', 1, 1, 0), ('Drew', 'Drew', 'Leeds', 1, 0, 1)");
			string tText = null;
			Ui.StartMain(delegate(frmMain oMain)
			{
				Ui.Menu(oMain, "Company", "Export", "Customize Export Interfaces...").PerformClick();
				frmExports oExports = (frmExports) Array.Find(oMain.MdiChildren, delegate(Form o) { return o is frmExports; });
				Ui.Find<TextBox>(oExports, "txtInterface").Text = "Payroll";
				Ui.Find<TextBox>(oExports, "txtSeparator").Text = ";";
				foreach (string tField in new string[] {"LastName", "WorkCity"})
				{
					Ui.Find<ComboBox>(oExports, "cboField").SelectedItem = tField;
					Ui.Find<Button>(oExports, "btnAddField").PerformClick();
				}
				Ui.Find<Button>(oExports, "btnSave").PerformClick();
				oExports.Close();
				Ui.WhenShown<frmExportFilter>(delegate(frmExportFilter oFilter)
				{
					Ui.Find<ComboBox>(oFilter, "cboDepartment").SelectedIndex = 1;
					Ui.Find<Button>(oFilter, "btnOK").PerformClick();
				});
				Ui.Menu(oMain, "Employees", "Export", "Payroll").PerformClick();
				tText = Ui.Find<TextBox>(Array.Find(oMain.MdiChildren, delegate(Form o) { return o is frmHugeTextBox; }), "txtText").Text;
			});
			// A header of field names comes first, then Adams before Cole even though Cole was
			// inserted first. 'Hull; East' is quoted because it contains ';', and every line ends
			// with CRLF.
			Assert.Equal("LastName;WorkCity\r\nAdams;Dover\r\nCole;\"Hull; East\"\r\n", tText);
		}

		[Theory]
		[InlineData("File|Mail Merge...")]
		[InlineData("Employees|Mail Merge...")]
		[InlineData("Leave|Mail Merge...")]
		[InlineData("Benefits|Mail Merge Letter...")]
		public void MailMergeWritesALetterForEachActiveEmployee(string menuPath)
		{
			string tFolder = Ui.NewDataFolder();
			// Ann has a birth date, Bob and Cy have NULL and Di is inactive, so three letters are
			// expected.
			Ui.Sql("INSERT INTO People (FirstName, LastName, ListAs, RoleMask, ActiveEmployee, DOB) VALUES ('Ann', 'Adams', 'Adams, Ann', 1, 1, '1980-02-03 00:00:00'), " +
				"('Bob', 'Baker', 'Baker, Bob', 1, 1, NULL), ('Cy', 'Cole', 'Cole, Cy', 1, 1, NULL), ('Di', 'Drew', 'Drew, Di', 1, 0, NULL)");
			File.WriteAllText(Path.Combine(tFolder, "letter.txt"), "Dear «FirstName» «LastName», born «DOB».");
			Ui.FakeOpener();
			Ui.StartMain(delegate(frmMain oMain)
			{
				Ui.WhenShown<frmMailMergeOptions>(delegate(frmMailMergeOptions oForm)
				{
					Ui.Find<TextBox>(oForm, "txtFile").Text = Path.Combine(tFolder, "letter.txt");
					Ui.Find<Button>(oForm, "btnOK").PerformClick();
				});
				Ui.Menu(oMain, menuPath.Split('|')).PerformClick();
			});
			// Letters are separated by form feeds, a NULL birth date merges as empty text, and the
			// date uses the current culture's short format.
			Assert.Equal("Dear Ann Adams, born " + new DateTime(1980, 2, 3).ToShortDateString() + ".\fDear Bob Baker, born .\fDear Cy Cole, born .",
				File.ReadAllText(Ui.Opened()));
		}

		/// <summary>
		/// A message box's caption and text.
		/// </summary>
		private static string Message(Form box)
		{
			// Reads the text from the non-public instance field msgbox_text by reflection. On a
			// type without that field, GetField returns null and GetValue throws
			// NullReferenceException.
			return box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
		}

		/// <summary>
		/// Closes the first message box that shows over the main window, then the main window
		/// once no dialog is left over it.
		/// </summary>
		private static void CloseAfterMessage(frmMain main)
		{
			bool fAnswered = false;
			// This is the Windows Forms timer, so each tick runs on the UI thread between other
			// messages. For example, while the wizard is up a tick returns early. When the message
			// box shows, it is closed and fAnswered is set. The first later tick with only main
			// left stops the timer and closes main.
			Timer oTimer = new Timer();
			oTimer.Interval = 100;
			oTimer.Tick += delegate
			{
				foreach (Form oForm in Application.OpenForms)
				{
					if (oForm != main && oForm.TopLevel && oForm.Visible)
					{
						if (!fAnswered && oForm.GetType().Name == "MessageBoxForm")
						{
							fAnswered = true;
							oForm.Close();
						}
						// Any other visible top-level form defers closing main to a later tick;
						// non-message dialogs are never closed here.
						return;
					}
				}
				if (fAnswered)
				{
					oTimer.Stop();
					main.Close();
				}
			};
			oTimer.Start();
		}
	}
}
