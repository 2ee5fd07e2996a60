using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text;

namespace ApexBOs
{
	/// <summary>
	/// The saved export interfaces: each names People columns in order and a separator.
	/// </summary>
	public class Exports
	{
		public static ExportSelect[] List(SqlConnection connection)
		{
			ArrayList rgExports = new ArrayList();
			foreach (DataRow oRow in Data.Table(connection, "SELECT ID, Interface, ShowFilter FROM Exports ORDER BY Interface").Rows)
			{
				ExportSelect oExport = new ExportSelect();
				oExport.ExportID = Convert.ToInt32(oRow["ID"]);
				oExport.Interface = Convert.ToString(oRow["Interface"]);
				oExport.ShowFilter = Convert.ToBoolean(oRow["ShowFilter"]);
				rgExports.Add(oExport);
			}
			return (ExportSelect[]) rgExports.ToArray(typeof(ExportSelect));
		}

		/// <summary>
		/// The export's text for the batch's people, by name: a line of the field names, then a
		/// line a person, the values joined by the export's separator.
		/// </summary>
		public static string Text(SqlConnection connection, int exportID, int batchID)
		{
			string tSeparator = Convert.ToString(Data.Scalar(connection, "SELECT Separator FROM Exports WHERE ID = @ID", "@ID", exportID));
			string[] rgFields = Data.Strings(connection, "SELECT Field FROM ExportFields WHERE ExportID = @ID ORDER BY Position", "@ID", exportID);
			StringBuilder oText = new StringBuilder(string.Join(tSeparator, rgFields)).Append("\r\n");
			if (rgFields.Length > 0)
			{
				foreach (DataRow oRow in Data.Table(connection, "SELECT " + string.Join(", ", rgFields) + " FROM People WHERE ID IN (SELECT PersonID FROM BatchPeople WHERE BatchID = @BatchID) ORDER BY ListAs", "@BatchID", batchID).Rows)
				{
					oText.Append(string.Join(tSeparator, Array.ConvertAll(oRow.ItemArray, delegate(object oValue)
					{
						// A value holding the separator or a quote goes in quotes, its quotes doubled.
						string tValue = Convert.ToString(oValue);
						return tSeparator.Length > 0 && (tValue.Contains(tSeparator) || tValue.Contains("\"")) ? "\"" + tValue.Replace("\"", "\"\"") + "\"" : tValue;
					}))).Append("\r\n");
				}
			}
			return oText.ToString();
		}
	}
}
