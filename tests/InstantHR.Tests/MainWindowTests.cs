/*
 * These tests cover the main window: the people explorer's views, refresh, hide and delete, people
 * search, adding an employee, reconnecting, the HR folder, About, help, and opening the purchase
 * and support addresses. They also check that settings saved on exit are restored at the next
 * start. Start seeds four people with fixed IDs, and Click turns a "Group/Item" path into a menu,
 * toolbar, explorer context menu or picture box click. Tree flattens the explorer into text for
 * comparison. Answer keeps the caption and text of the next message box in m_tMessage, which tests
 * put in front of the text they check.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ApexBOs;
using ApexCompanyCtls;
using ApexEmployeeCtls;
using ApexHRClasses;
using ApexPeopleCtls;
using ApexSecurity;
using Xunit;

namespace InstantHR.Tests
{
	public class MainWindowTests
	{
		/// <summary>
		/// These are the three active employees in last-name order. Drew is inactive and does not
		/// appear.
		/// </summary>
		private const string Active = "Adams, Ann;Baker, Bob;Cole, Cy";
		/// <summary>
		/// xUnit creates a new class instance for each test case, so this starts empty in every
		/// case.
		/// </summary>
		private string m_tMessage = "";

		/// <summary>
		/// In the ByLocation view only Adams shows, because the others have LocationID 0. In the
		/// ByManager view, Adams and Baker sit under Cole, whose ID 1 is their ManagerID.
		/// </summary>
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
				// The combo index is cast from the enum, so the enum order has to match the
				// selector's items.
				oSelector.SelectedIndex = (int) eView;
				// SelectionChangeCommitted fires only on user changes, so setting SelectedIndex in
				// code is followed by raising it by hand.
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
				Click(oMain, "Picture/picX");
				tSeen += oExplorer.Visible;
				Click(oMain, "View/People Explorer");
				tSeen += "|" + oExplorer.Visible + "," + Tree(oMain);
				Sql(oMain, "UPDATE People SET ActiveEmployee = 0 WHERE ID = 1");
				Click(oMain, "Picture/picRefresh");
				tSeen += "|" + Tree(oMain);
				Click(oMain, "Toolbar/View People Explorer");
				tSeen += "|" + oExplorer.Visible;
			});
			// picX hides the explorer, and the View menu shows it again with all three people.
			// After Cole (ID 1) is made inactive, refresh drops him. The toolbar button then hides
			// the explorer.
			Assert.Equal("False|True," + Active + "|Adams, Ann;Baker, Bob|False", tSeen);
		}

		[Theory]
		[InlineData(15, "Confirm Delete: Are you sure that you want to delete Ann Adams?", "Baker, Bob;Cole, Cy|3")]
		[InlineData(7, "Permission Denied: You lack delete permission on Ann Adams.", Active + "|4")]
		public void ExplorerDeletesOnlyWithDeleteRight(int iRights, string tMessage, string tExpected)
		{
			string tSeen = null;
			Start(delegate(frmMain oMain)
			{
				LimitRights(oMain, PermissionObjectEnum.People, iRights);
				Answer();
				// Explorer paths act on the first node, which is Adams, Ann in last-name order.
				// Answer is registered first to catch the resulting box.
				Click(oMain, "Explorer/Delete");
				tSeen = Tree(oMain) + "|" + Sql(oMain, "SELECT COUNT(*) FROM People");
			});
			Assert.Equal(tMessage + tExpected, m_tMessage + tSeen);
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
				Form oFind = Application.OpenForms["frmPersonFind"];
				if (tSSN.Length > 0)
				{
					Ui.Find<Button>(oFind, "btnAdvanced").PerformClick();
				}
				Ui.Find<TextBox>(oFind, "txtLast").Text = tLast;
				Ui.Find<TextBox>(oFind, "txtSSN").Text = tSSN;
				if (iExpected == 0)
				{
					Answer();
				}
				Ui.Find<Button>(oFind, "btnFind").PerformClick();
				ListView lvPeople = Ui.Find<ListView>(oFind, "lvPeople");
				foreach (ListViewItem oItem in lvPeople.Items)
				{
					// SubItems[3] is the role column, shown as "Employee" for the seeded people.
					tFound += oItem.Text + "/" + oItem.SubItems[3].Text;
					oItem.Selected = true;
					// The callback is set before each double-click, so iOpened receives the ID
					// that the find form hands back.
					oMain.OpenFindPersonForm(delegate(int iPersonID) { iOpened = iPersonID; });
					Raise(lvPeople, "OnDoubleClick", EventArgs.Empty);
				}
				oFind.Dispose();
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
					Answer();
				}
				else
				{
					Ui.WhenShown<frmPersonAdd>(delegate(frmPersonAdd oAdd)
					{
						Ui.Find<TextBox>(oAdd, "txtFirst").Text = "Al";
						// OK stays disabled while only the first name is filled.
						Assert.False(Ui.Find<Button>(oAdd, "btnOK").Enabled);
						Ui.Find<TextBox>(oAdd, "txtLast").Text = "Fox";
						Ui.Find<Button>(oAdd, "btnOK").PerformClick();
					});
					// The new person's window opens and starts Hire; the test declines to hire.
					Ui.WhenShown<frmHire>(delegate(frmHire oHire) { oHire.Close(); });
				}
				Click(oMain, tPath);
				tSeen = Tree(oMain) + "|" + Sql(oMain, "SELECT FullName FROM People WHERE LastName = 'Fox' AND RoleMask = 1 AND ActiveEmployee = 1");
			});
			Assert.Equal(tMessage + tExpected, m_tMessage + tSeen);
		}

		[Theory]
		[InlineData(false, "Instant Pro|Evaluation Salary Per Year (EUR/yr)", "")]
		[InlineData(true, "Instant HR|Evaluation Salary Per Year ($/yr)", "Close Open Windows: You cannot reconnect until you close all the open windows.")]
		public void ReconnectReloadsCompanyUnlessAWindowIsOpen(bool fWindowOpen, string tTitle, string tMessage)
		{
			string tSeen = null;
			Start(delegate(frmMain oMain)
			{
				// The people grid, opened after, shows the currency in the salary column's header.
				Sql(oMain, "UPDATE Company SET Product = 'Pro', Currency = 'EUR'; INSERT INTO ReportTemplateFields (TemplateID, FieldID) VALUES (1, 65)");
				if (fWindowOpen)
				{
					// A bare MDI child is enough to block the reconnect.
					Form oChild = new Form();
					oChild.MdiParent = oMain;
					oChild.Show();
					Answer();
				}
				else
				{
					Ui.WhenShown<frmLogon>(delegate(frmLogon oLogon) { Ui.Find<Button>(oLogon, "btnConnect").PerformClick(); });
				}
				Click(oMain, "File/Reconnect to Database...");
				tSeen = oMain.Text;
				Ui.Menu(oMain, "Employees", "People Grid...").PerformClick();
				ctlPeopleGrid oGrid = Ui.Find<ctlPeopleGrid>(oMain.ActiveMdiChild, "ctlPeopleGrid1");
				tSeen += "|" + oGrid.ColumnStyles[oGrid.ColumnStyles.Count - 1].HeaderText;
			});
			Assert.Equal(tMessage + tTitle, m_tMessage + tSeen);
		}

		[Theory]
		[InlineData("File/Open HR Folder...", "")]
		[InlineData("Toolbar/Open HR Folder", "")]
		[InlineData("Explorer/Open HR Folder for Employee...", "Adams, Ann 2")]
		[InlineData("File/Copy HR Folder Path", "")]
		[InlineData("Toolbar/Copy HR Folder Path to Clipboard", "")]
		[InlineData("Explorer/Copy HR Folder Path for Employee...", "Adams, Ann 2")]
		public void HrFolderOpensOrIsCopied(string tPath, string tPerson)
		{
			// Each run uses its own temp folder, so whether the folder exists reflects only this
			// test.
			string tFolder = Path.Combine(Path.GetTempPath(), "InstantHR.Tests", Guid.NewGuid().ToString("N"));
			string tSeen = null;
			Ui.FakeOpener();
			Start(delegate(frmMain oMain)
			{
				oMain.CompanySettings.HRFolder = tFolder;
				Click(oMain, tPath);
				// Open paths also append Directory.Exists, so "True" in the expected text means
				// opening the folder creates it. The explorer variants target "Adams, Ann 2", the
				// first person's list name and ID.
				tSeen = tPath.Contains("Copy") ? Clipboard.GetText() : Ui.Opened() + Directory.Exists(Ui.Opened());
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
			// The version label must match the main assembly's version.
			Assert.Equal("Instant HR|Version " + typeof(frmMain).Assembly.GetName().Version + "|Registered to: Acme|Key: AB-12|", tSeen);
		}

		[Fact]
		public void UsersGuideOpensHelpAtTopic()
		{
			string tSeen = null;
			Start(delegate(frmMain oMain)
			{
				Click(oMain, "Help/User's Guide...");
				tSeen = Ui.Find<TextBox>(Application.OpenForms["frmHelp"], "txtHelp").SelectedText;
				Application.OpenForms["frmHelp"].Close();
				new ApexHelp(oMain.Handle).ShowHelp(HelpTopicEnum.pLeave);
				tSeen += "|" + Ui.Find<TextBox>(Application.OpenForms["frmHelp"], "txtHelp").SelectedText;
			});
			// The help form selects the topic's heading, giving the manual heading from the menu
			// and the pLeave heading when ApexHelp is called directly.
			Assert.Equal("[Manual] InstantHR User's Guide|[pLeave] Leave and FMLA", tSeen);
		}

		[Theory]
		[InlineData("File/Purchase...", "PurchaseUrl", "?Key=K%201")]
		[InlineData("Help/E-mail Support...", "SupportUrl", "")]
		[InlineData("Error", "SupportUrl", "?Description=Boom&Source=&Trace=")]
		public void PurchaseAndSupportOpenTheSettingsUrl(string tPath, string tSetting, string tQuery)
		{
			string tSeen = null;
			Ui.FakeOpener();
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
				tSeen = Ui.Opened();
			});
			Assert.Equal(Browser.GetSetting(tSetting) + tQuery, tSeen);
		}

		[Fact]
		public void ExitSavesSettingsAndCompanyThatTheNextStartRestores()
		{
			string tSeen = null;
			Start(delegate(frmMain oMain)
			{
				Click(oMain, "View/Instant Toolbar");
				Ui.Find<ComboBox>(oMain, "ctlSelectPersonView1").SelectedIndex = (int) PeopleViewEnum.ByLocation;
				oMain.Size = new System.Drawing.Size(700, 500);
				oMain.CompanySettings.Company = "Acme";
				Click(oMain, "File/Exit");
				tSeen = oMain.IsDisposed + "|";
			});
			Ui.StartMain(delegate(frmMain oMain)
			{
				tSeen += Ui.Find<ToolBar>(oMain, "toolBar1").Visible + "|" + Tree(oMain) + "|" + oMain.Size + "|" + oMain.CompanySettings.Company;
				Click(oMain, "Picture/picX");
				Click(oMain, "File/Exit");
			});
			Ui.StartMain(delegate(frmMain oMain) { tSeen += "|" + Ui.Find<Control>(oMain, "ctlPeopleExplorer1").Visible; });
			// The first run shows the toolbar and the ByLocation view, resizes to 700 by 500 and
			// exits, so the window is disposed. The second start restores all of these and then
			// hides the explorer before exiting. The third start finds the explorer still hidden.
			Assert.Equal("True|False|East[Adams, Ann]|{Width=700, Height=500}|Acme|False", tSeen);
		}

		// Starts on a new database: three active employees (two under Cole), one inactive.
		private static void Start(Action<frmMain> act)
		{
			// The IDs are fixed because the manager links, the delete and search cases and the
			// folder name all depend on them. LocationID 0 matches no location, so only Adams is
			// in East.
			Ui.NewDataFolder();
			Ui.StartMain(delegate(frmMain oMain)
			{
				Sql(oMain, "INSERT INTO Departments (ID, Name) VALUES (1, 'Sales'), (2, 'Plant'); INSERT INTO Locations (ID, Name) VALUES (1, 'East'); INSERT INTO People (ID, LastName, ListAs, FullName, SSN, RoleMask, ActiveEmployee, DepartmentID, LocationID, ManagerID) VALUES " +
					"(1, 'Cole', 'Cole, Cy', 'Cy Cole', '', 1, 1, 1, 0, NULL), (2, 'Adams', 'Adams, Ann', 'Ann Adams', '', 1, 1, 1, 1, 1), " +
					"(3, 'Baker', 'Baker, Bob', 'Bob Baker', '123-45-6789', 1, 1, 2, 0, 1), (4, 'Drew', 'Drew, Di', 'Di Drew', '', 1, 0, 2, 0, NULL)");
				// picRefresh reloads the explorer so it shows the rows just inserted.
				Click(oMain, "Picture/picRefresh");
				act(oMain);
			});
		}

		/// <summary>
		/// The connection is opened and closed around each call, so it is closed again between
		/// calls. args alternate parameter name and value, as LimitRights passes them.
		/// </summary>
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

		// Puts the user's login in a security group with only these rights on the object.
		private static void LimitRights(frmMain oMain, PermissionObjectEnum eObject, int iRights)
		{
			// Group 1 gets only the given rights on the object, and Environment.UserName is the
			// login placed in it.
			Sql(oMain, "INSERT INTO SecurityGroups (ID, Name) VALUES (1, 'Clerks'); INSERT INTO Logins (Login, GroupID) VALUES (@Login, 1); " +
				"INSERT INTO SecurityGroupPermissions (GroupID, ObjectID, Rights) VALUES (1, @Object, @Rights)", "@Object", (int) eObject, "@Rights", iRights, "@Login", Environment.UserName);
		}

		// Clicks "File/Exit", "Toolbar/<tip>", "Explorer/<menu item on first node>", "Picture/picX".
		internal static void Click(frmMain oMain, string tPath)
		{
			// Splitting on '/' means a tooltip or menu text containing '/' cannot be reached this
			// way.
			string[] rgPath = tPath.Split('/');
			if (rgPath[0] == "Picture")
			{
				Raise(Ui.Find<PictureBox>(oMain, rgPath[1]), "OnClick", EventArgs.Empty);
			}
			else if (rgPath[0] == "Toolbar")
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
					// "&" is removed so mnemonic markers in menu text do not prevent a match.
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

		internal static void Raise(Control oControl, string tMethod, EventArgs e)
		{
			// Protected On* handlers are found on the control's own type or its bases and invoked
			// to simulate user events.
			oControl.GetType().GetMethod(tMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oControl, new object[] { e });
		}

		// The explorer's tree as text: "Folder[Person;Person];Person".
		private static string Tree(frmMain oMain)
		{
			return Tree(Ui.Find<TreeView>(oMain, "tvNav").Nodes);
		}

		private static string Tree(TreeNodeCollection rgNodes)
		{
			ArrayList rgTexts = new ArrayList();
			foreach (TreeNode oNode in rgNodes)
			{
				// Children go in brackets after their node and siblings are joined with ';',
				// giving for example "Cole, Cy[Adams, Ann;Baker, Bob]".
				rgTexts.Add(oNode.Text + (oNode.Nodes.Count > 0 ? "[" + Tree(oNode.Nodes) + "]" : ""));
			}
			return string.Join(";", (string[]) rgTexts.ToArray(typeof(string)));
		}

		// Answers the next message box with its first button (OK, Yes), keeping "caption: text".
		private void Answer()
		{
			Ui.WhenShown<Form>(delegate(Form oBox)
			{
				// The private msgbox_text field is read by reflection. AcceptButton is the box's
				// first button, OK or Yes.
				m_tMessage = oBox.Text + ": " + oBox.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(oBox);
				oBox.AcceptButton.PerformClick();
			});
		}
	}
}
