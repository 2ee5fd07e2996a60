using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseCtls;
using ApexBOs;

namespace ApexReports
{
	/// <summary>
	/// The base of every report the program shows in frmReportViewer: a title and a table of rows
	/// whose column names are the report's headings. A plain report is this class itself, filled
	/// by Run from a query or a table; a report that shapes its rows subclasses it.
	/// </summary>
	public class ReportBase : DataDynamics.ActiveReports.ActiveReport
	{
		public const string EmptyMessage = "No data found based on the filter you selected";

		/// <summary>
		/// The condition that EmployeePositions e is its employee's latest position.
		/// </summary>
		public const string LatestPosition = "NOT EXISTS (SELECT 1 FROM EmployeePositions e2 WHERE e2.PersonID = e.PersonID AND (e2.Date > e.Date OR (e2.Date = e.Date AND e2.ID > e.ID)))";

		public ReportBase()
		{
		}

		public ReportBase(string title)
		{
			Title = title;
		}

		/// <summary>
		/// The rows shown, or null before Run.
		/// </summary>
		public DataTable Rows
		{
			get { return DataSource as DataTable; }
		}

		public bool IsEmpty
		{
			get { return Rows == null || Rows.Rows.Count == 0; }
		}

		/// <summary>
		/// Fills the report from a query; the connection is given closed and opened around it.
		/// </summary>
		public void Run(SqlConnection connection, string sql, params object[] args)
		{
			connection.Open();
			try
			{
				Run(Data.Table(connection, sql, args));
			}
			finally
			{
				connection.Close();
			}
		}

		/// <summary>
		/// Fills the report from rows; dates show as dates without their time.
		/// </summary>
		public void Run(DataTable rows)
		{
			DataTable oTable = new DataTable(rows.TableName);
			foreach (DataColumn oColumn in rows.Columns)
			{
				oTable.Columns.Add(oColumn.ColumnName, oColumn.DataType == typeof(DateTime) ? typeof(string) : oColumn.DataType);
			}
			foreach (DataRow oRow in rows.Rows)
			{
				object[] rgValues = oRow.ItemArray;
				for (int i = 0; i < rgValues.Length; i++)
				{
					if (rgValues[i] is DateTime)
					{
						rgValues[i] = ((DateTime) rgValues[i]).ToShortDateString();
					}
				}
				oTable.Rows.Add(rgValues);
			}
			DataSource = oTable;
		}

		/// <summary>
		/// Shows the report in a new viewer in the main window that owner belongs to, or, when it
		/// has no rows, says so over owner. Returns whether the report was shown.
		/// </summary>
		public bool Show(IWin32Window owner)
		{
			if (IsEmpty)
			{
				StandardMsgs.Inform(owner, EmptyMessage, "Empty Report");
				return false;
			}
			Form oMain = owner as Form;
			while (oMain != null && !oMain.IsMdiContainer)
			{
				oMain = oMain.MdiParent != null ? oMain.MdiParent : oMain.Owner;
			}
			new frmReportViewer().Show(oMain, this);
			return true;
		}
	}
}
