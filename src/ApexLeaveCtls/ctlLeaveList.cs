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
		/// Once the grid has its window, the columns stay bound and later calls only replace the
		/// rows: Mono's grid shows no columns once it was bound twice before its window showed.
		/// </summary>
		public void ShowRows(DataTable rows, params string[] columns)
		{
			bool fBound = DataGrid.DataSource == Table && DataGrid.IsHandleCreated;
			if (!fBound)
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
			}
			Rows.Clear();
			foreach (DataRow oRow in rows.Rows)
			{
				Rows.Add(oRow.ItemArray);
			}
			Table.AcceptChanges();
			if (fBound)
			{
				// The grid counts its rows again.
				((CurrencyManager) DataGrid.BindingContext[Table]).Refresh();
			}
			else
			{
				Bind();
			}
		}
	}
}
