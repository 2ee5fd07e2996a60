using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using ApexBaseClasses;

namespace ApexBOs
{
	/// <summary>
	/// The few ways the business objects talk to the database. Values go as parameters, given
	/// as pairs of name and value: Table(cn, "SELECT ... WHERE ID=@ID", "@ID", 5).
	/// </summary>
	public class Data
	{
		public static SqlCommand Command(SqlConnection connection, SqlTransaction transaction, string sql, object[] args)
		{
			SqlCommand oCommand = new SqlCommand(sql, connection, transaction);
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				// A NullableID goes as its ID, or as NULL when it is null.
				object oValue = args[i + 1] is NullableID ? (((NullableID) args[i + 1]).IsNull ? null : (object) ((NullableID) args[i + 1]).ID) : args[i + 1];
				oCommand.Parameters.AddWithValue((string) args[i], oValue == null ? DBNull.Value : oValue);
			}
			return oCommand;
		}

		public static IDataReader Reader(SqlConnection connection, string sql, params object[] args)
		{
			return Command(connection, null, sql, args).ExecuteReader();
		}

		public static DataTable Table(SqlConnection connection, string sql, params object[] args)
		{
			return ConvertDataReaderToDataTable(Reader(connection, sql, args));
		}

		public static object Scalar(SqlConnection connection, string sql, params object[] args)
		{
			return Command(connection, null, sql, args).ExecuteScalar();
		}

		public static object Scalar(SqlTransaction transaction, string sql, params object[] args)
		{
			return Command(transaction.Connection, transaction, sql, args).ExecuteScalar();
		}

		public static int Execute(SqlConnection connection, string sql, params object[] args)
		{
			return Command(connection, null, sql, args).ExecuteNonQuery();
		}

		public static int Execute(SqlTransaction transaction, string sql, params object[] args)
		{
			return Command(transaction.Connection, transaction, sql, args).ExecuteNonQuery();
		}

		/// <summary>
		/// Opens the closed shared connection, runs work in one transaction and commits it (rolls
		/// it back if work throws), then closes the connection.
		/// </summary>
		public static void InTransaction(SqlConnection connection, TransactionDelegate work)
		{
			connection.Open();
			try
			{
				SqlTransaction oTransaction = connection.BeginTransaction();
				try
				{
					work(oTransaction);
					oTransaction.Commit();
				}
				catch
				{
					oTransaction.Rollback();
					throw;
				}
			}
			finally
			{
				connection.Close();
			}
		}

		/// <summary>
		/// Inserts a row and returns its new ID.
		/// </summary>
		public static int Insert(SqlTransaction transaction, string sql, params object[] args)
		{
			Execute(transaction, sql, args);
			return Convert.ToInt32(Scalar(transaction, "SELECT SCOPE_IDENTITY()"));
		}

		public static int Insert(SqlConnection connection, string sql, params object[] args)
		{
			Execute(connection, sql, args);
			return Convert.ToInt32(Scalar(connection, "SELECT SCOPE_IDENTITY()"));
		}

		/// <summary>
		/// The rows of a query whose first column is an int key and whose second is the text.
		/// </summary>
		public static ListItem[] ListItems(SqlConnection connection, string sql, params object[] args)
		{
			ArrayList rgItems = new ArrayList();
			using (IDataReader oReader = Reader(connection, sql, args))
			{
				while (oReader.Read())
				{
					rgItems.Add(new ListItem(Convert.ToInt32(oReader.GetValue(0)), Convert.ToString(oReader.GetValue(1))));
				}
			}
			return (ListItem[]) rgItems.ToArray(typeof(ListItem));
		}

		/// <summary>
		/// The first column of each row, as strings.
		/// </summary>
		public static string[] Strings(SqlConnection connection, string sql, params object[] args)
		{
			ArrayList rgItems = new ArrayList();
			using (IDataReader oReader = Reader(connection, sql, args))
			{
				while (oReader.Read())
				{
					rgItems.Add(Convert.ToString(oReader.GetValue(0)));
				}
			}
			return (string[]) rgItems.ToArray(typeof(string));
		}

		public static DataTable ConvertDataReaderToDataTable(IDataReader reader)
		{
			DataTable oTable = new DataTable();
			using (reader)
			{
				oTable.Load(reader);
			}
			return oTable;
		}
	}
}
