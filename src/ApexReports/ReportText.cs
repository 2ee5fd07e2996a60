using System;
using System.Data;

namespace ApexReports
{
	/// <summary>
	/// Shows a report's numbers or times as text: amounts in the company's currency (a
	/// retirement plan's costs, where the row has a TDRP column, in percent), times of day.
	/// </summary>
	public class ReportText
	{
		private delegate string TextDelegate(DataRow row, object value);

		/// <summary>
		/// The rows with the columns as amounts ("$1,234.50"), or percents where the row's TDRP
		/// is set; the TDRP column is dropped.
		/// </summary>
		public static DataTable Money(DataTable rows, string currency, params string[] columns)
		{
			DataTable oTable = AsText(rows, columns, delegate(DataRow oRow, object oValue)
			{
				string tAmount = Convert.ToDecimal(oValue).ToString("N2");
				return rows.Columns.Contains("TDRP") && Convert.ToBoolean(oRow["TDRP"]) ? tAmount + "%" : currency + tAmount;
			});
			if (oTable.Columns.Contains("TDRP"))
			{
				oTable.Columns.Remove("TDRP");
			}
			return oTable;
		}

		/// <summary>
		/// The rows with the columns as times of day.
		/// </summary>
		public static DataTable Times(DataTable rows, params string[] columns)
		{
			return AsText(rows, columns, delegate(DataRow oRow, object oValue) { return Convert.ToDateTime(oValue).ToShortTimeString(); });
		}

		/// <summary>
		/// A copy of the rows whose columns hold the text of each value (empty for none).
		/// </summary>
		private static DataTable AsText(DataTable rows, string[] columns, TextDelegate text)
		{
			DataTable oTable = rows.Clone();
			foreach (string tColumn in columns)
			{
				oTable.Columns[tColumn].DataType = typeof(string);
			}
			foreach (DataRow oRow in rows.Rows)
			{
				DataRow oNew = oTable.NewRow();
				foreach (DataColumn oColumn in rows.Columns)
				{
					object oValue = oRow[oColumn];
					oNew[oColumn.ColumnName] = Array.IndexOf(columns, oColumn.ColumnName) < 0 ? oValue : oValue is DBNull ? "" : text(oRow, oValue);
				}
				oTable.Rows.Add(oNew);
			}
			return oTable;
		}
	}
}
