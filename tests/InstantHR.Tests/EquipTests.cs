/*
 * Checks equipment through the Equipment menu's Add dialog and list window, and through the
 * Equipment tab of a person window, comparing what the windows show with what Ui.Sql reads back.
 * OpenList reaches the list through the menu and finds it among the main window's MDI children.
 * Column reads one column of the list's rows, so the list can be checked to follow changes made in
 * other windows. Several tests borrow PersonTests helpers for clicking, switching tabs and opening
 * a person.
 */
using System;
using System.Windows.Forms;
using ApexBaseCtls;
using ApexCompanyCtls;
using Xunit;

namespace InstantHR.Tests
{
	/// <summary>
	/// Equipment: the Equipment menu's list and Add dialog, and the person window's Equipment tab.
	/// </summary>
	public class EquipTests
	{
		private static frmEquipments OpenList(frmMain oMain)
		{
			Ui.Menu(oMain, "Equipment", "List Equipment...").PerformClick();
			// Array.Find returns null when no frmEquipments child is open.
			return (frmEquipments) Array.Find(oMain.MdiChildren, delegate(Form oForm) { return oForm is frmEquipments; });
		}

		private static string Column(frmEquipments oList, int column)
		{
			string tTexts = "";
			foreach (ListViewItem oItem in Ui.Find<ListView>(oList, "lvwEquipment").Items)
			{
				// Each cell's text is followed by ';', so one row with an empty cell gives ";" and
				// no rows give "", which lets the asserts tell the two cases apart.
				tTexts += oItem.SubItems[column].Text + ";";
			}
			return tTexts;
		}

		[Fact]
		public void AddEquipmentKeepsItsFields()
		{
			Ui.NewDataFolder();
			Ui.StartMain(delegate(frmMain oMain)
			{
				Ui.WhenShown<frmEquipment>(delegate(frmEquipment oForm)
				{
					Ui.Find<TextBox>(oForm, "txtDescription").Text = "Laptop";
					Ui.Find<TextBox>(oForm, "txtSerialNumber").Text = "SN-1";
					Ui.Find<NumericUpDown>(oForm, "nudValue").Value = 1200.5m;
					DateTimePicker oDate = Ui.Find<DateTimePicker>(oForm, "dtpPurchaseDate");
					// The picker is ticked before its value is set, so a purchase date is given
					// rather than left out.
					oDate.Checked = true;
					oDate.Value = new DateTime(2026, 3, 1);
					PersonTests.Click(oForm, "btnOK");
				});
				Ui.Menu(oMain, "Equipment", "Add Equipment...").PerformClick();
			});
			// SQLite's || operator joins the four columns with spaces, and date() trims the
			// purchase date to its day, so one string checks every field typed in.
			Assert.Equal("Laptop SN-1 1200.5 2026-03-01", Ui.Sql("SELECT Description || ' ' || SerialNumber || ' ' || Value || ' ' || date(PurchaseDate) FROM Equipment"));
		}

		[Fact]
		public void ListEquipmentEditsAndDeletesInOneWindow()
		{
			Ui.NewDataFolder();
			Ui.StartMain(delegate(frmMain oMain)
			{
				Ui.Sql("INSERT INTO Equipment (Description, Value) VALUES ('Laptop', 5), ('Phone', 2)");
				frmEquipments oList = OpenList(oMain);
				// Opening the list twice must return the same window, and only one frmEquipments
				// may be among the MDI children.
				Assert.Same(oList, OpenList(oMain));
				Assert.Single(Array.FindAll(oMain.MdiChildren, delegate(Form oForm) { return oForm is frmEquipments; }));
				ListView lvwItems = Ui.Find<ListView>(oList, "lvwEquipment");
				lvwItems.Items[0].Selected = true;
				Ui.WhenShown<frmEquipment>(delegate(frmEquipment oForm)
				{
					Ui.Find<TextBox>(oForm, "txtDescription").Text = "Laptop 14";
					PersonTests.Click(oForm, "btnOK");
				});
				PersonTests.Click(oList, "btnEdit");
				lvwItems.Items[1].Selected = true;
				// The handler answers the delete's confirmation Yes, after which the list must
				// hold only the edited first row.
				Ui.WhenShown<Form>(delegate(Form oAsk) { oAsk.DialogResult = DialogResult.Yes; });
				PersonTests.Click(oList, "btnDelete");
				Assert.Equal("Laptop 14;", Column(oList, 0));
			});
			Assert.Equal("Laptop 14 5", Ui.Sql("SELECT group_concat(Description || ' ' || Value) FROM Equipment"));
		}

		[Fact]
		public void EquipmentTabChecksOutAndInAndTheListFollows()
		{
			PersonTests.WithAnn(false, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				Ui.Sql("INSERT INTO Equipment (Description, Value) VALUES ('Laptop', 5)");
				frmEquipments oList = OpenList(oMain);
				PersonTests.Tab(oPerson, "tpEquipment");
				// DoEvents lets pending window messages run, so the tab's grids are filled before
				// they are read.
				Application.DoEvents();
				ctlAxGrid oAll = Ui.Find<ctlAxGrid>(oPerson, "ctlEquipment");
				ctlAxGrid oOut = Ui.Find<ctlAxGrid>(oPerson, "ctlEquipmentOut");
				Assert.Empty(oOut.Rows);
				PersonTests.Click(oAll, "btnCheckOut");
				Application.DoEvents();
				Assert.Equal("Lee, Ann", oOut.Rows[0]["OutTo"]);
				// The checked-out grid must show five columns, and Column(oList, 4) reads who the
				// piece is out to in the list window, which must follow both the check-out and the
				// check-in.
				Assert.Equal(5, oOut.DataGrid.VisibleColumnCount);
				Assert.Equal("Lee, Ann;", Column(oList, 4));
				// The check-out is stored with today's date against the person's ID, and the
				// check-in must clear PersonID back to null.
				Assert.Equal(DateTime.Today, Convert.ToDateTime(Ui.Sql("SELECT CheckedOut FROM Equipment WHERE PersonID = " + nID)));
				PersonTests.Click(oOut, "btnCheckIn");
				Assert.Empty(oOut.Rows);
				Assert.Equal(";", Column(oList, 4));
				Assert.Equal(DBNull.Value, Ui.Sql("SELECT PersonID FROM Equipment"));
			});
		}

		[Fact]
		public void PieceOutToAnotherIsNeitherCheckedOutNorIn()
		{
			PersonTests.WithAnn(false, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				// last_insert_rowid() in the same batch gives Bob's new ID, so the laptop starts
				// out checked out to Bob.
				Ui.Sql("INSERT INTO People (FirstName, LastName, ListAs, RoleMask) VALUES ('Bob', 'Roe', 'Roe, Bob', 1); INSERT INTO Equipment (Description, PersonID) VALUES ('Laptop', last_insert_rowid())");
				PersonTests.Tab(oPerson, "tpEquipment");
				ctlAxGrid oAll = Ui.Find<ctlAxGrid>(oPerson, "ctlEquipment");
				int nWarnings = 0;
				foreach (string tButton in new string[] { "btnCheckOut", "btnCheckIn" })
				{
					// A fresh handler is set before each click to count and close one box, so
					// nWarnings reaches 2 only if both check-out and check-in warn.
					Ui.WhenShown<Form>(delegate(Form oBox)
					{
						nWarnings++;
						oBox.Close();
					});
					PersonTests.Click(oAll, tButton);
				}
				Assert.Equal(2, nWarnings);
				Assert.Equal("Roe, Bob", Ui.Sql("SELECT p.ListAs FROM Equipment e JOIN People p ON p.ID = e.PersonID"));
			});
		}
	}
}
