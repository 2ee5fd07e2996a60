using System;
using System.Data;
using System.Windows.Forms;
using ApexBaseCtls;

namespace ApexLeaveCtls
{
	/// <summary>
	/// A read-only list of leave rows (history, balances, the leave grid): it shows the named
	/// columns of a table and keeps the others, unseen, for CurrentRow.
	/// </summary>
	public class ctlLeaveList : ctlAxGrid
	{
		public ctlLeaveList()
		{
			ReadOnly = true;
		}

		/// <summary>
		/// Shows the named columns of rows in a new table. Mono's grid, bound, fails to move its
		/// cursor ever again once its rows are cleared and added in place.
		/// </summary>
		public void ShowRows(DataTable rows, params string[] columns)
		{
			NewTable();
			AllowNew = false;
			AllowDelete = false;
			foreach (DataColumn oColumn in rows.Columns)
			{
				Columns.Add(oColumn.ColumnName, oColumn.DataType == typeof(object) ? typeof(string) : oColumn.DataType);
			}
			foreach (string tName in columns)
			{
				DataGridTextBoxColumn oStyle = new DataGridTextBoxColumn();
				oStyle.MappingName = tName;
				oStyle.HeaderText = tName;
				oStyle.NullText = "";
				oStyle.Format = rows.Columns[tName].DataType == typeof(DateTime) ? "d" : "0.##";
				oStyle.Width = rows.Columns[tName].DataType == typeof(string) ? 2 * DataGrid.PreferredColumnWidth : DataGrid.PreferredColumnWidth;
				ColumnStyles.Add(oStyle);
			}
			foreach (DataRow oRow in rows.Rows)
			{
				Rows.Add(oRow.ItemArray);
			}
			Table.AcceptChanges();
			Bind();
		}
	}
}
