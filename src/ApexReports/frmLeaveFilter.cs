using System;
using System.Collections;
using System.Data;

namespace ApexReports
{
	/// <summary>
	/// The base of the used leave summaries. Its Sql gives the leave of the organization's
	/// employees (see Leave) as Name, Type, Start, Stop, Hours; each leave's hours are spread evenly
	/// over its work days (weekdays not holidays), and those of the days in the period summed in a
	/// table of a row a Row (the Name) against a column a Column (the Type), with a Total.
	/// </summary>
	public class frmLeaveFilter : frmReportFilter
	{
		/// <summary>
		/// Every leave, as x: PersonID, Start, Stop, Hours, Note and the Type (FMLA's is "FMLA").
		/// </summary>
		public const string Leave = "(SELECT l.PersonID, l.Start, l.Stop, l.Hours, l.Note, t.Name AS Type FROM EmployeeLeave l LEFT JOIN LeaveTypes t ON t.ID = l.TypeID"
			+ " UNION ALL SELECT PersonID, Start, Stop, Hours, Note, 'FMLA' FROM EmployeeFMLA) x";

		/// <summary>
		/// The joins of People p to its manager m, department d, division v, shift s, location c.
		/// </summary>
		public const string OrgJoins = " LEFT JOIN People m ON m.ID = p.ManagerID LEFT JOIN Departments d ON d.ID = p.DepartmentID LEFT JOIN Divisions v ON v.ID = p.DivisionID"
			+ " LEFT JOIN Shifts s ON s.ID = p.ShiftID LEFT JOIN Locations c ON c.ID = p.LocationID";

		private Hashtable m_rgHolidays = new Hashtable();
		protected string m_tRowHeading;
		/// <summary>
		/// The order of the rows: by Row (see RowSort), or, given, by a heading.
		/// </summary>
		protected string m_tOrder = "";

		protected frmLeaveFilter(string title, FilterFieldsEnum fields, string rowHeading) : base(title, fields)
		{
			m_tRowHeading = rowHeading;
		}

		protected override void LoadChoices()
		{
			base.LoadChoices();
			foreach (DataRow oHoliday in ApexBOs.Data.Table(m_oConnection, "SELECT Date FROM Holidays").Rows)
			{
				m_rgHolidays[((DateTime) oHoliday["Date"]).Date] = true;
			}
		}

		/// <summary>
		/// The work days of a leave from its Start to its Stop; its Start when it has none.
		/// </summary>
		protected ArrayList WorkDays(DataRow leave)
		{
			ArrayList rgDays = new ArrayList();
			for (DateTime dtDay = ((DateTime) leave["Start"]).Date; dtDay <= (DateTime) leave["Stop"]; dtDay = dtDay.AddDays(1))
			{
				if (dtDay.DayOfWeek != DayOfWeek.Saturday && dtDay.DayOfWeek != DayOfWeek.Sunday && !m_rgHolidays.ContainsKey(dtDay))
				{
					rgDays.Add(dtDay);
				}
			}
			if (rgDays.Count == 0)
			{
				rgDays.Add(((DateTime) leave["Start"]).Date);
			}
			return rgDays;
		}

		protected virtual string Row(DataRow leave, DateTime day)
		{
			return leave["Name"].ToString();
		}

		/// <summary>
		/// What the rows are ordered by, when no heading is given.
		/// </summary>
		protected virtual string RowSort(DataRow leave, DateTime day)
		{
			return Row(leave, day);
		}

		protected virtual string Column(DataRow leave, DateTime day)
		{
			return leave["Type"].ToString();
		}

		protected override ReportBase Run()
		{
			DataTable oCells = new DataTable();
			oCells.Columns.Add("Sort");
			oCells.Columns.Add("Row");
			oCells.Columns.Add("Column");
			oCells.Columns.Add("Hours", typeof(decimal));
			foreach (DataRow oLeave in Table(Sql).Rows)
			{
				ArrayList rgDays = WorkDays(oLeave);
				foreach (DateTime dtDay in rgDays)
				{
					if (dtDay >= dtpFrom.Value.Date && dtDay <= dtpTo.Value.Date)
					{
						string tRow = Row(oLeave, dtDay);
						oCells.Rows.Add(RowSort(oLeave, dtDay), tRow == "" ? "(none)" : tRow, Column(oLeave, dtDay), Convert.ToDecimal(oLeave["Hours"]) / rgDays.Count);
					}
				}
			}
			DataTable oSummary = new DataTable();
			oSummary.Columns.Add(m_tRowHeading);
			oCells.DefaultView.Sort = "Column";
			foreach (DataRow oColumn in oCells.DefaultView.ToTable(true, "Column").Rows)
			{
				oSummary.Columns.Add(oColumn[0].ToString(), typeof(decimal));
			}
			oSummary.Columns.Add("Total", typeof(decimal));
			oCells.DefaultView.Sort = "Sort";
			foreach (DataRow oRow in oCells.DefaultView.ToTable(true, "Sort", "Row").Rows)
			{
				DataRow oSum = oSummary.Rows.Add(oRow["Row"]);
				string tWhere = "Row = '" + oRow["Row"].ToString().Replace("'", "''") + "'";
				foreach (DataColumn oColumn in oSummary.Columns)
				{
					if (oColumn.Ordinal > 0)
					{
						object oHours = oCells.Compute("SUM(Hours)", tWhere + (oColumn.ColumnName == "Total" ? "" : " AND Column = '" + oColumn.ColumnName.Replace("'", "''") + "'"));
						oSum[oColumn] = oHours is DBNull ? 0 : Math.Round((decimal) oHours, 2);
					}
				}
			}
			oSummary.DefaultView.Sort = m_tOrder;
			ReportBase oReport = new ReportBase(ReportTitle);
			oReport.Run(oSummary.DefaultView.ToTable());
			return oReport;
		}
	}
}
