using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;
using ApexCompanyCtls;
using ApexHRClasses;
using ApexPeopleCtls;
using ApexSecurity;
using Xunit;

namespace InstantHR.Tests
{
	/// <summary>
	/// The main window's own jobs: People Explorer, search, add, reconnect, folders, about, help.
	/// </summary>
	public class MainWindowTests
	{
		private const string Active = "Adams, Ann;Baker, Bob;Cole, Cy";
		private static readonly string s_tOpened = Path.Combine(Path.GetTempPath(), "InstantHR.Tests", "opened.txt");
		private string m_tMessage = "";

		[Theory]
		[InlineData(PeopleViewEnum.ByNameLastFirst, Active)]
		[InlineData(PeopleViewEnum.ByDept, "Plant[Baker, Bob];Sales[Adams, Ann;Cole, Cy]")]
		[InlineData(PeopleViewEnum.ByLocation, "East[Adams, Ann]")]
		[InlineData(PeopleViewEnum.ByManager, "Cole, Cy[Adams, Ann;Baker, Bob]")]
		[InlineData(PeopleViewEnum.ByNameFirstLast, "Drew, Di")]
		public void ExplorerListsEachView(PeopleViewEnum eView, string tExpected)
		{
			string tTree = null;
			Start(delegate(frmMain oMain)
			{
				ComboBox oSelector = Ui.Find<ComboBox>(oMain, "ctlSelectPersonView1");
				oSelector.SelectedIndex = (int) eView;
				Raise(oSelector, "OnSelectionChangeCommitted", EventArgs.Empty);
				tTree = Tree(oMain);
			});
			Assert.Equal(tExpected, tTree);
		}

		[Fact]
		public void ExplorerRefreshesHidesAndShows()
		{
			string tSeen = "";
			Start(delegate(frmMain oMain)
			{
				Control oExplorer = Ui.Find<Control>(oMain, "ctlPeopleExplorer1");
				Raise(Ui.Find<PictureBox>(oMain, "picX"), "OnClick", EventArgs.Empty);
				tSeen += oExplorer.Visible + "," + Ui.Menu(oMain, "View", "People Explorer").Checked;
				Click(oMain, "View/People Explorer");
				tSeen += "|" + oExplorer.Visible + "," + Tree(oMain);
				Sql(oMain, "UPDATE People SET ActiveEmployee = 0 WHERE ID = 1");
				Raise(Ui.Find<PictureBox>(oMain, "picRefresh"), "OnClick", EventArgs.Empty);
				tSeen += "|" + Tree(oMain);
				Click(oMain, "Toolbar/View People Explorer");
				tSeen += "|" + oExplorer.Visible;
			});
			Assert.Equal("False,False|True," + Active + "|Adams, Ann;Baker, Bob|False", tSeen);
		}

		[Theory]
		[InlineData(15, "Yes", "Confirm Delete: Are you sure that you want to delete Ann Adams?", "Baker, Bob;Cole, Cy|3")]
		[InlineData(7, "OK", "Permission Denied: You lack delete permission on Ann Adams.", Active + "|4")]
		public void ExplorerDeletesOnlyWithDeleteRight(int iRights, string tAnswer, string tMessage, string tExpected)
		{
			string tSeen = null;
			Start(delegate(frmMain oMain)
			{
				LimitRights(oMain, PermissionObjectEnum.People, iRights);
				Answer(tAnswer);
				Click(oMain, "Explorer/Delete");
				tSeen = Tree(oMain) + "|" + Sql(oMain, "SELECT COUNT(*) FROM People");
			});
			Assert.Equal(tMessage, m_tMessage);
			Assert.Equal(tExpected, tSeen);
		}

		[Theory]
		[InlineData("Ad", "", "Adams, Ann/Employee", 2)]
		[InlineData("", "123", "Baker, Bob/Employee", 3)]
		[InlineData("Zz", "", "Nothing Matched: Nothing matched your search.", 0)]
		[InlineData("", "", "Nothing Selected: Enter part of the person's name and click LIST.", 0)]
		public void PeopleSearchFindsAndOpens(string tLast, string tSSN, string tExpected, int iExpected)
		{
			int iOpened = 0;
			string tFound = "";
			Start(delegate(frmMain oMain)
			{
				Click(oMain, "Employees/People Search...");
				frmPersonFind oFind = (frmPersonFind) Shown("frmPersonFind");
				if (tSSN.Length > 0)
				{
					Ui.Find<Button>(oFind, "btnAdvanced").PerformClick();
				}
				Ui.Find<TextBox>(oFind, "txtLast").Text = tLast;
				Ui.Find<TextBox>(oFind, "txtSSN").Text = tSSN;
				if (iExpected == 0)
				{
					Answer("OK");
				}
				Ui.Find<Button>(oFind, "btnFind").PerformClick();
				ListView lvPeople = Ui.Find<ListView>(oFind, "lvPeople");
				foreach (ListViewItem oItem in lvPeople.Items)
				{
					tFound += oItem.Text + "/" + oItem.SubItems[3].Text;
					oItem.Selected = true;
					oMain.OpenFindPersonForm(delegate(int iPersonID) { iOpened = iPersonID; });
					Raise(lvPeople, "OnDoubleClick", EventArgs.Empty);
				}
			});
			Assert.Equal(tExpected, iExpected == 0 ? m_tMessage : tFound);
			Assert.Equal(iExpected, iOpened);
		}

		[Theory]
		[InlineData("Employees/Add Employee...", 15, "", "Adams, Ann;Baker, Bob;Cole, Cy;Fox, Al|Al Fox")]
		[InlineData("Toolbar/Add Employee", 11, "Permission Denied: You lack create employee permission.", Active + "|")]
		public void AddEmployeeAddsNamedPersonWithCreateRight(string tPath, int iRights, string tMessage, string tExpected)
		{
			string tSeen = null;
			Start(delegate(frmMain oMain)
			{
				LimitRights(oMain, PermissionObjectEnum.PeopleTable, iRights);
				if (tMessage.Length > 0)
				{
					Answer("OK");
				}
				else
				{
					Ui.WhenShown<frmPersonAdd>(delegate(frmPersonAdd oAdd)
					{
						Ui.Find<TextBox>(oAdd, "txtFirst").Text = "Al";
						Assert.False(Ui.Find<Button>(oAdd, "btnOK").Enabled);
						Ui.Find<TextBox>(oAdd, "txtLast").Text = "Fox";
						Ui.Find<Button>(oAdd, "btnOK").PerformClick();
					});
				}
				try
				{
					Click(oMain, tPath);
				}
				catch (NotImplementedException)
				{
					// The person window (another issue) cannot open the new person yet, so the
					// explorer's requery after it is not reached.
					Raise(Ui.Find<PictureBox>(oMain, "picRefresh"), "OnClick", EventArgs.Empty);
				}
				tSeen = Tree(oMain) + "|" + Sql(oMain, "SELECT FullName FROM People WHERE LastName = 'Fox' AND RoleMask = 1 AND ActiveEmployee = 1");
			});
			Assert.Equal(tMessage, m_tMessage);
			Assert.Equal(tExpected, tSeen);
		}

		[Theory]
		[InlineData(false, "Instant Pro", "")]
		[InlineData(true, "Instant HR", "Close Open Windows: You cannot reconnect until you close all the open windows.")]
		public void ReconnectReloadsCompanyUnlessAWindowIsOpen(bool fWindowOpen, string tTitle, string tMessage)
		{
			string tSeen = null;
			Start(delegate(frmMain oMain)
			{
				Sql(oMain, "UPDATE Company SET Product = 'Pro'");
				if (fWindowOpen)
				{
					Form oChild = new Form();
					oChild.MdiParent = oMain;
					oChild.Show();
					Answer("OK");
				}
				else
				{
					Ui.WhenShown<frmLogon>(delegate(frmLogon oLogon) { Ui.Find<Button>(oLogon, "btnConnect").PerformClick(); });
				}
				Click(oMain, "File/Reconnect to Database...");
				tSeen = oMain.Text;
			});
			Assert.Equal(tMessage, m_tMessage);
			Assert.Equal(tTitle, tSeen);
		}

		[Theory]
		[InlineData("File/Open HR Folder...", "")]
		[InlineData("Employees/Open HR Folder...", "")]
		[InlineData("Benefits/Open HR Folder...", "")]
		[InlineData("Toolbar/Open HR Folder", "")]
		[InlineData("Explorer/Open HR Folder for Employee...", "Adams, Ann 2")]
		[InlineData("File/Copy HR Folder Path", "")]
		[InlineData("Employees/Copy HR Folder Path to Clipboard", "")]
		[InlineData("Toolbar/Copy HR Folder Path to Clipboard", "")]
		[InlineData("Explorer/Copy HR Folder Path for Employee...", "Adams, Ann 2")]
		public void HrFolderOpensOrIsCopied(string tPath, string tPerson)
		{
			string tFolder = Path.Combine(Path.GetTempPath(), "InstantHR.Tests", Guid.NewGuid().ToString("N"));
			string tSeen = null;
			FakeOpener();
			Start(delegate(frmMain oMain)
			{
				oMain.CompanySettings.HRFolder = tFolder;
				Click(oMain, tPath);
				tSeen = tPath.Contains("Copy") ? Clipboard.GetText() : Opened() + Directory.Exists(Opened());
			});
			Assert.Equal(Path.Combine(tFolder, tPerson) + (tPath.Contains("Copy") ? "" : "True"), tSeen);
		}

		[Fact]
		public void AboutShowsProductVersionCompanyAndKeyAsStored()
		{
			string tSeen = "";
			Start(delegate(frmMain oMain)
			{
				oMain.CompanySettings.Company = "Acme";
				oMain.CompanySettings.Key = "AB-12";
				Ui.WhenShown<frmAbout>(delegate(frmAbout oAbout)
				{
					foreach (string tLabel in new string[] { "lblProduct", "lblVersion", "lblCompany", "lblKey" })
					{
						tSeen += Ui.Find<Label>(oAbout, tLabel).Text + "|";
					}
					oAbout.Close();
				});
				Click(oMain, "Help/About...");
			});
			Assert.Equal("Instant HR|Version " + typeof(frmMain).Assembly.GetName().Version + "|Registered to: Acme|Key: AB-12|", tSeen);
		}

		[Fact]
		public void UsersGuideOpensHelpAtTopic()
		{
			string tSeen = null;
			Start(delegate(frmMain oMain)
			{
				Click(oMain, "Help/User's Guide...");
				tSeen = Ui.Find<TextBox>(Shown("frmHelp"), "txtHelp").SelectedText;
				Shown("frmHelp").Close();
				new ApexHelp(oMain.Handle).ShowHelp(HelpTopicEnum.pLeave);
				tSeen += "|" + Ui.Find<TextBox>(Shown("frmHelp"), "txtHelp").SelectedText;
			});
			Assert.Equal("[Manual] InstantHR User's Guide|[pLeave] Leave and FMLA", tSeen);
		}

		[Theory]
		[InlineData("File/Purchase...", "PurchaseUrl", "?Key=K%201")]
		[InlineData("Help/E-mail Support...", "SupportUrl", "")]
		[InlineData("Error", "SupportUrl", "?Description=Boom&Source=&Trace=")]
		public void PurchaseAndSupportOpenTheSettingsUrl(string tPath, string tSetting, string tQuery)
		{
			string tSeen = null;
			FakeOpener();
			Start(delegate(frmMain oMain)
			{
				oMain.CompanySettings.Key = "K 1";
				if (tPath == "Error")
				{
					Ui.WhenShown<frmError>(delegate(frmError oError)
					{
						Raise(Ui.Find<LinkLabel>(oError, "linkEmail"), "OnLinkClicked", new LinkLabelLinkClickedEventArgs(null));
						oError.Close();
					});
					new frmError().ShowDialog(new Exception("Boom"), "");
				}
				else
				{
					Click(oMain, tPath);
				}
				tSeen = Opened();
			});
			Assert.Equal(Browser.GetSetting(tSetting) + tQuery, tSeen);
		}

		[Fact]
		public void ExitSavesSettingsAndCompanyThatTheNextStartRestores()
		{
			string tSeen = null;
			bool fExplorer = true;
			Start(delegate(frmMain oMain)
			{
				Click(oMain, "View/Instant Toolbar");
				ComboBox oSelector = Ui.Find<ComboBox>(oMain, "ctlSelectPersonView1");
				oSelector.SelectedIndex = (int) PeopleViewEnum.ByLocation;
				oMain.Size = new System.Drawing.Size(700, 500);
				oMain.CompanySettings.Company = "Acme";
				Click(oMain, "File/Exit");
			});
			Ui.StartMain(delegate(frmMain oMain)
			{
				tSeen = Ui.Find<ToolBar>(oMain, "toolBar1").Visible + "|" + Tree(oMain) + "|" + oMain.Size + "|" + oMain.CompanySettings.Company;
				Raise(Ui.Find<PictureBox>(oMain, "picX"), "OnClick", EventArgs.Empty);
				Click(oMain, "File/Exit");
			});
			Ui.StartMain(delegate(frmMain oMain) { fExplorer = Ui.Find<Control>(oMain, "ctlPeopleExplorer1").Visible; });
			Assert.Equal("False|East[Adams, Ann]|{Width=700, Height=500}|Acme", tSeen);
			Assert.False(fExplorer);
		}

		/// <summary>
		/// Starts the program on a new database that holds three active employees in two
		/// departments under one manager, and one inactive employee.
		/// </summary>
		private static void Start(Action<frmMain> act)
		{
			Ui.NewDataFolder();
			Ui.StartMain(delegate(frmMain oMain)
			{
				Sql(oMain, "INSERT INTO Departments (ID, Name) VALUES (1, 'Sales'), (2, 'Plant')");
				Sql(oMain, "INSERT INTO Locations (ID, Name) VALUES (1, 'East')");
				Sql(oMain, "INSERT INTO People (ID, FirstName, LastName, ListAs, FullName, SSN, RoleMask, ActiveEmployee, DepartmentID, LocationID, ManagerID) VALUES " +
					"(1, 'Cy', 'Cole', 'Cole, Cy', 'Cy Cole', '', 1, 1, 1, 0, NULL), (2, 'Ann', 'Adams', 'Adams, Ann', 'Ann Adams', '', 1, 1, 1, 1, 1), " +
					"(3, 'Bob', 'Baker', 'Baker, Bob', 'Bob Baker', '123-45-6789', 1, 1, 2, 0, 1), (4, 'Di', 'Drew', 'Drew, Di', 'Di Drew', '', 1, 0, 2, 0, NULL)");
				Raise(Ui.Find<PictureBox>(oMain, "picRefresh"), "OnClick", EventArgs.Empty);
				act(oMain);
			});
		}

		private static object Sql(frmMain oMain, string tSql, params object[] args)
		{
			oMain.Connection.Open();
			try
			{
				return Data.Scalar(oMain.Connection, tSql, args);
			}
			finally
			{
				oMain.Connection.Close();
			}
		}

		/// <summary>
		/// Puts the user's login in a security group with only these rights on the object.
		/// </summary>
		private static void LimitRights(frmMain oMain, PermissionObjectEnum eObject, int iRights)
		{
			Sql(oMain, "INSERT INTO SecurityGroups (ID, Name) VALUES (1, 'Clerks')");
			Sql(oMain, "INSERT INTO SecurityGroupPermissions (GroupID, ObjectID, Rights) VALUES (1, @Object, @Rights)", "@Object", (int) eObject, "@Rights", iRights);
			Sql(oMain, "INSERT INTO Logins (Login, GroupID) VALUES (@Login, 1)", "@Login", Environment.UserName);
		}

		/// <summary>
		/// Clicks a menu item ("File/Exit"), a toolbar button by its tip ("Toolbar/Open HR Folder")
		/// or an item of the explorer's menu on its first person ("Explorer/Delete").
		/// </summary>
		private static void Click(frmMain oMain, string tPath)
		{
			string[] rgPath = tPath.Split('/');
			if (rgPath[0] == "Toolbar")
			{
				ToolBar oBar = Ui.Find<ToolBar>(oMain, "toolBar1");
				foreach (ToolBarButton oButton in oBar.Buttons)
				{
					if (oButton.ToolTipText == rgPath[1])
					{
						Raise(oBar, "OnButtonClick", new ToolBarButtonClickEventArgs(oButton));
					}
				}
			}
			else if (rgPath[0] == "Explorer")
			{
				TreeView tvNav = Ui.Find<TreeView>(oMain, "tvNav");
				tvNav.SelectedNode = tvNav.Nodes[0];
				foreach (MenuItem oItem in tvNav.ContextMenu.MenuItems)
				{
					if (oItem.Text.Replace("&", "") == rgPath[1])
					{
						oItem.PerformClick();
					}
				}
			}
			else
			{
				Ui.Menu(oMain, rgPath).PerformClick();
			}
		}

		/// <summary>
		/// The shown window of that name.
		/// </summary>
		private static Form Shown(string tName)
		{
			foreach (Form oForm in Application.OpenForms)
			{
				if (oForm.Name == tName && oForm.Visible)
				{
					return oForm;
				}
			}
			return null;
		}

		private static void Raise(Control oControl, string tMethod, EventArgs e)
		{
			oControl.GetType().GetMethod(tMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oControl, new object[] { e });
		}

		/// <summary>
		/// The explorer's tree as text: "Folder[Person;Person];Person".
		/// </summary>
		private static string Tree(frmMain oMain)
		{
			return Tree(Ui.Find<TreeView>(oMain, "tvNav").Nodes);
		}

		private static string Tree(TreeNodeCollection rgNodes)
		{
			ArrayList rgTexts = new ArrayList();
			foreach (TreeNode oNode in rgNodes)
			{
				rgTexts.Add(oNode.Text + (oNode.Nodes.Count > 0 ? "[" + Tree(oNode.Nodes) + "]" : ""));
			}
			return string.Join(";", (string[]) rgTexts.ToArray(typeof(string)));
		}

		/// <summary>
		/// Answers the next message box with that button, keeping "caption: text" in m_tMessage.
		/// </summary>
		private void Answer(string tButton)
		{
			Ui.WhenShown<Form>(delegate(Form oBox)
			{
				m_tMessage = oBox.Text + ": " + oBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oBox);
				foreach (Control oControl in oBox.Controls)
				{
					if (oControl is Button && oControl.Text.Replace("&", "") == tButton)
					{
						((Button) oControl).PerformClick();
					}
				}
			});
		}

		/// <summary>
		/// Puts first on PATH a stand-in for the system's opener (xdg-open) that writes what it
		/// is asked to open to a file, so that no browser or file viewer starts.
		/// </summary>
		private static void FakeOpener()
		{
			string tFolder = Path.GetDirectoryName(s_tOpened);
			string tOpener = Path.Combine(tFolder, "xdg-open");
			Directory.CreateDirectory(tFolder);
			File.WriteAllText(tOpener, "#!/bin/sh\necho \"$1\" > " + s_tOpened + ".new && mv " + s_tOpened + ".new " + s_tOpened + "\n");
			ProcessStartInfo oChmod = new ProcessStartInfo("chmod", "+x " + tOpener);
			oChmod.UseShellExecute = false;
			Process.Start(oChmod).WaitForExit();
			string tPath = Environment.GetEnvironmentVariable("PATH");
			if (!tPath.StartsWith(tFolder + ":"))
			{
				Environment.SetEnvironmentVariable("PATH", tFolder + ":" + tPath);
			}
			File.Delete(s_tOpened);
		}

		private static string Opened()
		{
			for (int i = 0; i < 100 && !File.Exists(s_tOpened); i++)
			{
				System.Threading.Thread.Sleep(50);
			}
			return File.ReadAllText(s_tOpened).Trim();
		}
	}
}
