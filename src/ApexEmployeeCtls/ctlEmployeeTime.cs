using System;
using System.Data;
using System.Windows.Forms;
using ApexBaseCtls;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The employee's timecard entries for a period (Timecards tab): a date, the times in and
	/// out, the hours worked. Saved with the window's Apply.
	/// </summary>
	public class ctlEmployeeTime : ctlAxGrid
	{
		public ctlEmployeeTime()
		{
			ListOf("Timecards", "PersonID");
			AddListColumn("Date", "Date", typeof(DateTime));
			AddListColumn("TimeIn", "Time In", typeof(DateTime));
			AddListColumn("TimeOut", "Time Out", typeof(DateTime));
			AddListColumn("Hours", "Hours", typeof(decimal));
		}

		/// <summary>
		/// Loads the employee's entries dated from start to stop.
		/// </summary>
		public void Requery(int employeeID, DateTime start, DateTime stop)
		{
			ListWhere("t.Date >= @Start AND t.Date <= @Stop", "@Start", start, "@Stop", stop);
			Requery(employeeID);
		}

		/// <summary>
		/// Times show as times of day; a new entry is dated today; its hours follow its times.
		/// </summary>
		public override void Requery()
		{
			base.Requery();
			((DataGridTextBoxColumn) ColumnStyles[1]).Format = "t";
			((DataGridTextBoxColumn) ColumnStyles[2]).Format = "t";
			Columns["Date"].DefaultValue = DateTime.Today;
			Table.ColumnChanged += new DataColumnChangeEventHandler(ComputeHours);
		}

		/// <summary>
		/// When a row's TimeIn or TimeOut changes and both are given, its Hours become the time
		/// between them (past midnight when out is before in).
		/// </summary>
		public static void ComputeHours(object sender, DataColumnChangeEventArgs e)
		{
			DataRow oRow = e.Row;
			if ((e.Column.ColumnName == "TimeIn" || e.Column.ColumnName == "TimeOut") && !(oRow["TimeIn"] is DBNull) && !(oRow["TimeOut"] is DBNull))
			{
				TimeSpan oWorked = ((DateTime) oRow["TimeOut"]).TimeOfDay - ((DateTime) oRow["TimeIn"]).TimeOfDay;
				if (oWorked < TimeSpan.Zero)
				{
					oWorked += TimeSpan.FromDays(1);
				}
				oRow["Hours"] = Math.Round((decimal) oWorked.TotalHours, 2);
			}
		}
	}
}
