using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using ApexBaseCtls;
using ApexReports;
using Mono.Data.Sqlite;
using Xunit;

namespace InstantHR.Tests
{
	public class GridTests
	{
		private string m_tFolder;

		/// <summary>
		/// Runs sql on the test's database and returns the first value.
		/// </summary>
		private object Sql(string sql, params object[] args)
		{
			using (SqliteConnection oConnection = new SqliteConnection("Data Source=" + Path.Combine(m_tFolder, "InstantHR.db")))
			{
				oConnection.Open();
				SqliteCommand oCommand = new SqliteCommand(sql, oConnection);
				for (int i = 0; i < args.Length; i += 2)
				{
					oCommand.Parameters.AddWithValue((string) args[i], args[i + 1]);
				}
				return oCommand.ExecuteScalar();
			}
		}

		/// <summary>
		/// Adds an active employee; returns the ID.
		/// </summary>
		private int AddEmployee(string first, string last, bool hired)
		{
			Sql("INSERT INTO People (FirstName, LastName, ListAs, FullName, RoleMask, ActiveEmployee, Hired) VALUES (@F, @L, @A, @N, 1, 1, @H)",
				"@F", first, "@L", last, "@A", last + ", " + first, "@N", first + " " + last, "@H", hired);
			return Convert.ToInt32(Sql("SELECT MAX(ID) FROM People"));
		}

		private static frmPeopleGrid OpenGrid(frmMain oMain)
		{
			Ui.Menu(oMain, "Employees", "People Grid...").PerformClick();
			foreach (Form oForm in oMain.MdiChildren)
			{
				if (oForm is frmPeopleGrid && oForm.Visible)
				{
					return (frmPeopleGrid) oForm;
				}
			}
			throw new Exception("The people grid did not show.");
		}

		private static string[] Headers(ctlPeopleGrid oGrid)
		{
			ArrayList rgHeaders = new ArrayList();
			foreach (DataGridColumnStyle oStyle in oGrid.ColumnStyles)
			{
				rgHeaders.Add(oStyle.HeaderText);
			}
			return (string[]) rgHeaders.ToArray(typeof(string));
		}

		/// <summary>
		/// Types text into a cell of the grid as its user does, and leaves the cell.
		/// </summary>
		private static void Type(ctlPeopleGrid oGrid, int row, string header, string text)
		{
			int iColumn = Array.IndexOf(Headers(oGrid), header);
			DataGridTextBoxColumn oStyle = (DataGridTextBoxColumn) oGrid.ColumnStyles[iColumn];
			oGrid.DataGrid.CurrentCell = new DataGridCell(row, iColumn);
			oStyle.TextBox.Text = text;
			oGrid.DataGrid.CurrentCell = new DataGridCell(row, 0);
		}

		[Fact]
		public void PeopleGridShowsPeopleWithTemplateColumns()
		{
			m_tFolder = Ui.NewDataFolder();
			string[] rgHeaders = null;
			ArrayList rgPeople = new ArrayList();
			Ui.WithMain(delegate(frmMain oMain)
			{
				AddEmployee("Ann", "Baker", true);
				AddEmployee("Carl", "Dunn", false);
				ctlPeopleGrid oGrid = Ui.Find<ctlPeopleGrid>(OpenGrid(oMain), "ctlPeopleGrid1");
				rgHeaders = Headers(oGrid);
				foreach (DataRow oRow in oGrid.Rows)
				{
					rgPeople.Add(oRow["Person"] + " " + ((ButtonCell2) oRow["PersonID2"]).Buttons);
				}
			});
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
			Ui.WithMain(delegate(frmMain oMain)
			{
				AddEmployee("Ann", "Baker", true);
				frmPeopleGrid oForm = OpenGrid(oMain);
				ctlPeopleGrid oGrid = Ui.Find<ctlPeopleGrid>(oForm, "ctlPeopleGrid1");
				Type(oGrid, 0, "Work Email", "ann@example.com");
				fDirty = Ui.Find<Button>(oForm, "btnSave").Enabled;
				if (closeInstead)
				{
					Answer("Yes");
					Ui.Find<Button>(oForm, "btnClose").PerformClick();
				}
				else
				{
					Ui.Find<Button>(oForm, "btnSave").PerformClick();
				}
			});
			Assert.True(fDirty);
			Assert.Equal("ann@example.com", Sql("SELECT WorkEmail FROM People"));
		}

		/// <summary>
		/// Clicks the button of that caption on the next message box.
		/// </summary>
		private static void Answer(string button)
		{
			Ui.WhenShown<Form>(delegate(Form oBox)
			{
				foreach (Control oControl in oBox.Controls)
				{
					if (oControl is Button && oControl.Text.Replace("&", "") == button)
					{
						((Button) oControl).PerformClick();
						return;
					}
				}
				throw new Exception("No button " + button + " on " + oBox.Text);
			});
		}
	}
}
