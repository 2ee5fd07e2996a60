using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ApexBaseCtls;
using ApexSecurity;
using Xunit;

namespace InstantHR.Tests
{
	/// <summary>
	/// Faults seen when the delivered jobs were run as a user would (issue 11).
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
				int nColumns = oGrid.DataGrid.VisibleColumnCount;
				PersonTests.Click(oPerson, "btnRefresh");
				Application.DoEvents();
				Assert.True(nColumns > 0);
				Assert.Equal(nColumns, oGrid.DataGrid.VisibleColumnCount);
			});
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
					Ui.Find<TextBox>(oLogon, "txtDatabase").Text = "";
					Ui.Find<Button>(oLogon, "btnConnect").PerformClick();
					Ui.Find<Button>(oLogon, "btnCancel").PerformClick();
				});
				Ui.Menu(oMain, "File", "Reconnect to Database...").PerformClick();
				tSeen = oMain.Connection.ConnectionString == tBefore ? "kept" : oMain.Connection.ConnectionString;
				oMain.Connection.ConnectionString = tBefore;
			});
			Assert.Equal("kept", tSeen);
		}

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
			Ui.RunMain(delegate(frmMain oMain)
			{
				foreach (Form oForm in oMain.MdiChildren)
				{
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
					for (int i = 0; i < 2 && oGrid is frmPeopleGrid; i++)
					{
						Application.DoEvents();
						Button oClose = Ui.Find<Button>(oGrid, "btnClose");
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
				Ui.Sql("INSERT INTO EmployeeSuccessors (PersonID, SuccessorID) VALUES (" + nID + ", " + nID + ")");
				PersonTests.Click(oPerson, "btnRefresh");
				PersonTests.Tab(oPerson, "tpSuccessors");
				DataGrid oGrid = Ui.Find<ctlAxGrid>(oPerson, "ctlSucceeding").DataGrid;
				oGrid.CurrentCell = new DataGridCell(1, 0);
				foreach (Control oCombo in oGrid.Controls)
				{
					if (oCombo is ComboBox && oCombo.Visible)
					{
						((ComboBox) oCombo).SelectedIndex = 0;
					}
				}
				oGrid.CurrentCell = new DataGridCell(0, 0);
				PersonTests.Click(oPerson, "btnSave");
				oCount = Ui.Sql("SELECT COUNT(*) FROM EmployeeSuccessors WHERE PersonID = " + nID);
			});
			Assert.Equal(2, Convert.ToInt32(oCount));
		}

		[Fact]
		public void CheckBoxTicksOnTheFirstClick()
		{
			object oDone = null;
			PersonTests.WithAnn(false, delegate(frmMain oMain, frmPerson oPerson, int nID)
			{
				Ui.Sql("INSERT INTO ChecklistExitItems (Name) VALUES ('Keys'); INSERT INTO ChecklistExitItems (Name) VALUES ('Laptop')");
				PersonTests.Click(oPerson, "btnRefresh");
				PersonTests.Tab(oPerson, "tpPreemployment");
				DataGrid oGrid = Ui.Find<ctlAxGrid>(oPerson, "ctlExitChecklist").DataGrid;
				Rectangle oCell = oGrid.GetCellBounds(0, 1);
				MouseEventArgs oArgs = new MouseEventArgs(MouseButtons.Left, 1, oCell.X + oCell.Width / 2, oCell.Y + oCell.Height / 2, 0);
				typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(oGrid, new object[] { oArgs });
				oGrid.CurrentCell = new DataGridCell(1, 2);
				PersonTests.Click(oPerson, "btnSave");
				oDone = Ui.Sql("SELECT Done FROM EmployeeChecklistExit WHERE PersonID = " + nID);
			});
			Assert.Equal(1, Convert.ToInt32(oDone));
		}
	}
}
