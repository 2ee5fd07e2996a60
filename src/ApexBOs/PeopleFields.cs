using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using System.Text;

namespace ApexBOs
{
	/// <summary>
	/// Reads and writes the public fields of a business object from and to the columns of the
	/// same names in one person's People row. A field "XIsNull" goes with field X: a null column
	/// sets it, and when it is true X is written as null.
	/// </summary>
	public class PeopleFields
	{
		/// <summary>
		/// The person's People row, or null when there is none.
		/// </summary>
		public static DataRow Select(SqlConnection connection, int personID)
		{
			DataTable oTable = Data.Table(connection, "SELECT * FROM People WHERE ID = @ID", "@ID", personID);
			return oTable.Rows.Count == 0 ? null : oTable.Rows[0];
		}

		/// <summary>
		/// The People columns, ID aside: the person fields that import, mail merge and exports name.
		/// </summary>
		public static DataColumn[] Columns(SqlConnection connection)
		{
			ArrayList rgColumns = new ArrayList(Data.Table(connection, "SELECT * FROM People WHERE 1 = 0").Columns);
			rgColumns.RemoveAt(0);
			return (DataColumn[]) rgColumns.ToArray(typeof(DataColumn));
		}

		/// <summary>
		/// Fills target from the person's row; false when there is no such person.
		/// </summary>
		public static bool Read(SqlConnection connection, int personID, object target)
		{
			DataRow oRow = Select(connection, personID);
			if (oRow == null)
			{
				return false;
			}
			Fill(target, oRow);
			return true;
		}

		/// <summary>
		/// Sets each public field of target from the row's column of the same name; a field named
		/// XIsNull says whether column X is NULL. A NULL, or a field with no column, keeps its value.
		/// </summary>
		public static object Fill(object target, DataRow row)
		{
			foreach (FieldInfo oField in target.GetType().GetFields())
			{
				string tColumn = oField.Name.EndsWith("IsNull") ? oField.Name.Substring(0, oField.Name.Length - 6) : oField.Name;
				if (!row.Table.Columns.Contains(tColumn))
				{
					continue;
				}
				object oValue = row[tColumn];
				if (tColumn != oField.Name)
				{
					oField.SetValue(target, oValue is DBNull);
				}
				else if (!(oValue is DBNull))
				{
					oField.SetValue(target, oField.FieldType.IsEnum ? Enum.ToObject(oField.FieldType, Convert.ToInt32(oValue)) : Convert.ChangeType(oValue, oField.FieldType));
				}
			}
			return target;
		}

		/// <summary>
		/// Writes every field of source that names a People column (ID aside) to the person's row.
		/// </summary>
		public static void Write(SqlTransaction transaction, int personID, object source)
		{
			DataTable oSchema = Data.ConvertDataReaderToDataTable(Data.Command(transaction.Connection, transaction, "SELECT * FROM People WHERE 1 = 0", new object[0]).ExecuteReader());
			StringBuilder oSql = new StringBuilder();
			ArrayList rgArgs = new ArrayList();
			foreach (FieldInfo oField in source.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (oField.Name == "ID" || !oSchema.Columns.Contains(oField.Name))
				{
					continue;
				}
				object oValue = oField.GetValue(source);
				FieldInfo oIsNull = source.GetType().GetField(oField.Name + "IsNull");
				if (oIsNull != null && (bool) oIsNull.GetValue(source))
				{
					oValue = DBNull.Value;
				}
				else if (oField.FieldType.IsEnum)
				{
					oValue = Convert.ToInt32(oValue);
				}
				oSql.Append(oSql.Length == 0 ? "UPDATE People SET " : ", ").Append(oField.Name).Append(" = @").Append(oField.Name);
				rgArgs.Add("@" + oField.Name);
				rgArgs.Add(oValue);
			}
			rgArgs.Add("@ID");
			rgArgs.Add(personID);
			Data.Execute(transaction, oSql.Append(" WHERE ID = @ID").ToString(), rgArgs.ToArray());
		}
	}
}
