using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;

namespace ApexBOs
{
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
	}
}
