using System;
using System.Data;
using System.Windows.Forms;
using ApexBOs;
using ApexReports;
using Xunit;

namespace InstantHR.Tests
{
	public class ReportsATests
	{
		/// <summary>
		/// Runs sql with its pairs of name and value on the program's connection.
		/// </summary>
		private static object Sql(frmMain oMain, string sql, params object[] args)
		{
			oMain.Connection.Open();
			try
			{
				return Data.Scalar(oMain.Connection, sql, args);
			}
			finally
			{
				oMain.Connection.Close();
			}
		}

		[Fact]
		public void HolidaysReportListsTheYearsHolidays()
		{
			Ui.NewDataFolder();
			object oRows = null;
			Ui.StartMain(delegate(frmMain oMain)
			{
				Sql(oMain, "INSERT INTO Holidays (Name, Date) VALUES ('New Year', @D)", "@D", new DateTime(2025, 1, 1));
				oRows = Ui.Preview(oMain, "Reports|Holidays...", delegate(frmReportFilter oFilter) { Ui.Find<NumericUpDown>(oFilter, "nudYear").Value = 2025; });
			});
			Assert.Equal("New Year", ((DataTable) oRows).Rows[0]["Holiday"]);
		}

		[Fact]
		public void EmptyReportSaysSoAndShowsNoViewer()
		{
			Ui.NewDataFolder();
			object oShown = null;
			Ui.StartMain(delegate(frmMain oMain)
			{
				oShown = Ui.Preview(oMain, "Reports|Holidays...", delegate(frmReportFilter oFilter) { });
			});
			Assert.Equal("Empty Report", oShown);
		}
	}
}
