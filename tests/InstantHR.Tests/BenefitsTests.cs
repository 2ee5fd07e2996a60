/*
 * Checks benefits from setup to enrolment. Benefits are added from the menu and listed, renames
 * and deletes carry into an open benefits grid, and enrolment and pay are saved on the person
 * window. It also covers a promotion's compensation history and COBRA details reopened after a
 * save. Most tests run inside PersonTests.WithAnn, whose callback receives the main window, a
 * person window and that person's ID. Person, Shown and Grid read window state, and Raise fires
 * protected On-methods by reflection where no public call exists.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ApexBaseCtls;
using ApexBenefits;
using ApexEmployeeCtls;
using Xunit;

namespace InstantHR.Tests
{
	/// <summary>
	/// The Benefits menu, the benefits grid, the person window's Payroll, Compensation & Benefits
	/// tab and its COBRA tab.
	/// </summary>
	public class BenefitsTests
	{
		/// <summary>
		/// The tests treat these as the first two benefits, so BenefitID 2 below means Vision.
		/// </summary>
		private const string TwoBenefits = "INSERT INTO Benefits (Name) VALUES ('Dental'), ('Vision');";

		/// <summary>
		/// The person window open for the person (the one the last action opened).
		/// </summary>
		private static frmPerson Person(frmMain oMain)
		{
			// Returns the first visible frmPerson among the MDI children; hidden ones are skipped
			// and none found throws.
			foreach (Form oForm in oMain.MdiChildren)
			{
				if (oForm is frmPerson && oForm.Visible)
				{
					return (frmPerson) oForm;
				}
			}
			throw new Exception("No person window is open.");
		}

		private static string Shown(frmPerson oPerson)
		{
			return Ui.Find<TabControl>(oPerson, "tabControl1").SelectedTab.Name;
		}

		/// <summary>
		/// The benefits grid's column headers, after the grid has had its reloads.
		/// </summary>
		private static ctlAxGrid Grid(string tExpectedHeaders)
		{
			// Lets pending window messages run first, so the grid has reloaded before its columns
			// are read.
			Application.DoEvents();
			ctlAxGrid oGrid = Ui.Find<ctlAxGrid>(Application.OpenForms["frmBenefitsGrid"], "ctlGrid");
			string tHeaders = "";
			foreach (DataGridColumnStyle oStyle in oGrid.ColumnStyles)
			{
				// Each header is followed by ';', so three columns read as
				// 'Employee;Dental;Vision;' with a trailing separator.
				tHeaders += oStyle.HeaderText + ";";
			}
			Assert.Equal(tExpectedHeaders, tHeaders);
			return oGrid;
		}

		[Theory]
		[InlineData("Add Standard Benefit...", "Dental", "Acme", "Dental;Acme;$12.50;$30.00")]
		[InlineData("Add Tax-Deferred Retirement Plan...", "Savings", null, "Savings;;12.50%;30.00%")]
		public void BenefitAddedFromTheMenuShowsInListBenefits(string menu, string name, string provider, string expected)
		{
			Ui.NewDataFolder();
			string tListed = null;
			Ui.StartMain(delegate(frmMain oMain)
			{
				Ui.WhenShown<frmBenefitStandard>(delegate(frmBenefitStandard oForm)
				{
					Ui.Find<TextBox>(oForm, "txtName").Text = name;
					// The provider box, searched through all child controls, exists for a standard
					// benefit and not for a retirement plan.
					Assert.Equal(provider != null, oForm.Controls.Find("txtProvider", true).Length > 0);
					if (provider != null)
					{
						Ui.Find<TextBox>(oForm, "txtProvider").Text = provider;
					}
					Ui.Find<NumericUpDown>(oForm, "nudEmployeeCost").Value = 12.5m;
					Ui.Find<NumericUpDown>(oForm, "nudEmployerCost").Value = 30;
					PersonTests.Click(oForm, "btnOK");
				});
				Ui.Menu(oMain, "Benefits", menu).PerformClick();
				Ui.WhenShown<frmBenefits>(delegate(frmBenefits oList)
				{
					ListViewItem oItem = Ui.Find<ListView>(oList, "lvwItems").Items[0];
					// Joins the first four columns of the first listed benefit. A retirement plan
					// has an empty provider, hence ';;', and its costs show as percentages.
					tListed = string.Join(";", Array.ConvertAll(new int[] {0, 1, 2, 3}, delegate(int i) { return oItem.SubItems[i].Text; }));
					oList.Close();
				});
				Ui.Menu(oMain, "Benefits", "List Benefits...").PerformClick();
			});
			Assert.Equal(expected, tListed);
		}

		[Fact]
		public void ListBenefitsRenamesAndDeletesAndTheOpenGridFollows()
		{
			PersonTests.WithAnn(false, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				Ui.Sql(TwoBenefits + "INSERT INTO EmployeeBenefits (PersonID, BenefitID, Enrolled) VALUES (" + nID + ", 2, 1)");
				Ui.Menu(oMain, "Benefits", "Benefits Grid...").PerformClick();
				// These asserts read data column 2 as Dental and 3 as Vision, so true here is the
				// Vision enrolment inserted above.
				Assert.True((bool) Grid("Employee;Dental;Vision;").Rows[0][3]);
				Ui.WhenShown<frmBenefits>(delegate(frmBenefits oList)
				{
					ListView lvwItems = Ui.Find<ListView>(oList, "lvwItems");
					lvwItems.Items[0].Selected = true;
					Ui.Find<TextBox>(oList, "txtName").Text = "Dental Plus";
					PersonTests.Click(oList, "btnChange");
					lvwItems.Items[1].Selected = true;
					// Answers the delete confirmation with Yes.
					Ui.WhenShown<Form>(delegate(Form oAsk) { oAsk.DialogResult = DialogResult.Yes; });
					PersonTests.Click(oList, "btnDelete");
					oList.Close();
				});
				Ui.Menu(oMain, "Benefits", "List Benefits...").PerformClick();
				Grid("Employee;Dental Plus;");
				// Deleting Vision leaves no enrolments, because the only one was in Vision.
				Assert.Equal(0L, Ui.Sql("SELECT COUNT(*) FROM EmployeeBenefits"));
			});
		}

		[Fact]
		public void EnrolmentAndPayAppliedOnThePayrollTabShowInTheGridAndTheHistory()
		{
			PersonTests.WithAnn(true, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				Ui.Sql(TwoBenefits);
				PersonTests.Click(oPerson, "btnClose");
				ToolBar oBar = Ui.Find<ToolBar>(oMain, "toolBar1");
				foreach (ToolBarButton oButton in oBar.Buttons)
				{
					if (oButton.ToolTipText == "Open Benefits Grid")
					{
						// ToolBar has no public way to click a button, so its protected
						// OnButtonClick is invoked for the button with this tooltip.
						Raise(oBar, "OnButtonClick", new ToolBarButtonClickEventArgs(oButton));
					}
				}
				Assert.False((bool) Grid("Employee;Dental;Vision;").Rows[0][3]);
				PersonTests.Click(Application.OpenForms["frmBenefitsGrid"], "btnOpen");
				oPerson = Person(oMain);
				Assert.Equal("tpBenefits", Shown(oPerson));
				// Pay starts at 15, the first of the two values expected in EmployeePositions at
				// the end.
				Assert.Equal(15, Ui.Find<NumericUpDown>(oPerson, "nudPay").Value);
				Ui.Find<ctlAxGrid>(oPerson, "ctlBenefits").Rows[1]["Enrolled"] = true;
				Ui.Find<NumericUpDown>(oPerson, "nudPay").Value = 18;
				PersonTests.Click(oPerson, "btnSave");
				Assert.True((bool) Grid("Employee;Dental;Vision;").Rows[0][3]);
				// Changing pay from 15 to 18 adds a second history row.
				Assert.Equal(2, Ui.Find<ctlAxGrid>(Ui.Find<Control>(oPerson, "ctlCompensation"), "ctlHistory").Rows.Count);
				// A second Apply with the pay unchanged adds no compensation row.
				Ui.Find<ctlAxGrid>(oPerson, "ctlBenefits").Rows[0]["Enrolled"] = true;
				PersonTests.Click(oPerson, "btnSave");
				Assert.True((bool) Grid("Employee;Dental;Vision;").Rows[0][2]);
				// Pay rows in insert order are 15 then 18, with no third row from the second save.
				Assert.Equal("15;18", Ui.Sql("SELECT group_concat(Pay, ';') FROM (SELECT Pay FROM EmployeePositions WHERE PersonID = " + nID + " ORDER BY ID)"));
			});
		}

		[Fact]
		public void PromotionAddsToTheCompensationHistoryOnThePayrollTab()
		{
			PersonTests.WithAnn(true, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				PersonTests.Tab(oPerson, "tpBenefits");
				Ui.WhenShown<frmPromote>(delegate(frmPromote oPromote)
				{
					Ui.Find<NumericUpDown>(oPromote, "nudPay").Value = 21.5m;
					PersonTests.Click(oPromote, "btnOK");
				});
				PersonTests.Click(oPerson, "btnPromote");
				Assert.Equal(2, Ui.Find<ctlAxGrid>(Ui.Find<Control>(oPerson, "ctlCompensation"), "ctlHistory").Rows.Count);
				Assert.Equal(21.5m, Ui.Find<NumericUpDown>(oPerson, "nudPay").Value);
			});
		}

		[Fact]
		public void COBRAEnrolmentSavedOnTheTabIsThereOnReopen()
		{
			PersonTests.WithAnn(false, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				Ui.Sql(TwoBenefits);
				PersonTests.Click(oPerson, "btnClose");
				Ui.Menu(oMain, "Benefits", "Enroll Employee in COBRA...").PerformClick();
				Form oFind = Application.OpenForms["frmPersonFind"];
				Ui.Find<TextBox>(oFind, "txtLast").Text = "Lee";
				// Searches for last name 'Lee'. The double-click below hides frmPersonFind and
				// hands the row's stored person ID to the callback the menu supplied.
				PersonTests.Click(oFind, "btnFind");
				ListView lvPeople = Ui.Find<ListView>(oFind, "lvPeople");
				lvPeople.Items[0].Selected = true;
				Raise(lvPeople, "OnDoubleClick", EventArgs.Empty);
				// Disposed explicitly, because frmPersonFind cancels Closing and only hides
				// itself.
				oFind.Dispose();
				oPerson = Person(oMain);
				Assert.Equal("tpCobra", Shown(oPerson));
				Ui.Find<CheckBox>(oPerson, "chkEnrolled").Checked = true;
				Ui.Find<ctlAxCombo>(oPerson, "cboQualifyingEvent").Text = "Reduction in hours";
				Ui.Find<DateTimePicker>(oPerson, "dtpEventDate").Value = new DateTime(2026, 3, 2);
				ctlAxGrid oContinued = Ui.Find<ctlAxGrid>(oPerson, "ctlContinued");
				oContinued.Rows[1]["Continued"] = true;
				oContinued.Rows[1]["Premium"] = 410.5m;
				PersonTests.Click(oPerson, "btnSave");
				PersonTests.Click(oPerson, "btnClose");
				oMain.OpenPersonCOBRA(nID);
				oPerson = Person(oMain);
				Assert.True(Ui.Find<CheckBox>(oPerson, "chkEnrolled").Checked);
				Assert.Equal("Reduction in hours", Ui.Find<ctlAxCombo>(oPerson, "cboQualifyingEvent").Text);
				// Compares only the date, since the picker's value may carry a time.
				Assert.Equal(new DateTime(2026, 3, 2), Ui.Find<DateTimePicker>(oPerson, "dtpEventDate").Value.Date);
				oContinued = Ui.Find<ctlAxGrid>(oPerson, "ctlContinued");
				// The first row stays not continued; the second keeps its flag and premium after
				// reopening.
				Assert.Equal("False True 410.5", oContinued.Rows[0]["Continued"] + " " + oContinued.Rows[1]["Continued"] + " " + oContinued.Rows[1]["Premium"]);
			});
		}

		/// <summary>
		/// Calls the non-public instance method named tMethod with e as its only argument;
		/// GetMethod returns null when no such method exists.
		/// </summary>
		private static void Raise(Control oControl, string tMethod, EventArgs e)
		{
			oControl.GetType().GetMethod(tMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oControl, new object[] { e });
		}
	}
}
