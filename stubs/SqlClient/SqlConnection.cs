// SQL Server stand-in: System.Data.SqlClient.SqlConnection, as InstantHR uses it.
// It hands its work to SQLite through Mono.Data.Sqlite: database D is the file D.db in the
// folder that INSTANTHR_DATA names, made from sql/InstantHR.sql the first time it is opened.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
	/// <summary>
	/// A connection to one database of the stand-in server, opened and closed by its callers.
	/// </summary>
	public class SqlConnection : IDisposable
	{
		private string m_tConnectionString = "";
		private string m_tDatabase = "";
		private string m_tLogin = "";
		private SqliteConnection m_oSqlite;
		private SqlTransaction m_oTransaction;

		public SqlConnection()
		{
		}

		public SqlConnection(string connectionString)
		{
			ConnectionString = connectionString;
		}

		/// <summary>
		/// SQL Server's connection string: Data Source (ignored), Initial Catalog, and
		/// Integrated Security or User ID and Password (not checked).
		/// </summary>
		public string ConnectionString
		{
			get
			{
				return m_tConnectionString;
			}
			set
			{
				if (State != ConnectionState.Closed)
				{
					throw new InvalidOperationException("Not allowed to change the 'ConnectionString' property. The connection's current state is open.");
				}

				string tConnectionString = value == null ? "" : value;
				DbConnectionStringBuilder oBuilder = new DbConnectionStringBuilder();
				oBuilder.ConnectionString = tConnectionString;

				string tUser = GetValue(oBuilder, "User ID", "UID", "User");
				string tIntegrated = GetValue(oBuilder, "Integrated Security", "Trusted_Connection").ToLowerInvariant();
				bool fIntegrated = tIntegrated == "sspi" || tIntegrated == "true" || tIntegrated == "yes";

				m_tDatabase = GetValue(oBuilder, "Initial Catalog", "Database");
				m_tLogin = (fIntegrated || tUser.Length == 0) ? Environment.UserName : tUser;
				m_tConnectionString = tConnectionString;
			}
		}

		/// <summary>
		/// The Initial Catalog.
		/// </summary>
		public string Database
		{
			get
			{
				return m_tDatabase;
			}
		}

		public ConnectionState State
		{
			get
			{
				if (m_oSqlite != null && m_oSqlite.State == ConnectionState.Open)
				{
					return ConnectionState.Open;
				}
				return ConnectionState.Closed;
			}
		}

		/// <summary>
		/// The login that SUSER_SNAME() answers with.
		/// </summary>
		internal string Login
		{
			get
			{
				return m_tLogin;
			}
		}

		internal SqliteConnection SqliteConnection
		{
			get
			{
				return m_oSqlite;
			}
		}

		/// <summary>
		/// The transaction begun on this connection and not yet committed or rolled back.
		/// </summary>
		internal SqlTransaction PendingTransaction
		{
			get
			{
				return m_oTransaction;
			}
		}

		public void Open()
		{
			if (State == ConnectionState.Open)
			{
				throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
			}
			if (m_tDatabase.Trim().Length == 0)
			{
				throw new InvalidOperationException("The connection string names no database: give it an Initial Catalog, for example 'Initial Catalog=InstantHR'.");
			}
			if (m_tDatabase.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || m_tDatabase == "." || m_tDatabase == "..")
			{
				throw new InvalidOperationException("The database name '" + m_tDatabase + "' in the connection string cannot be a file name.");
			}

			ReleaseSqlite();

			string tFolder = DataFolder();
			Directory.CreateDirectory(tFolder);
			string tFile = Path.Combine(tFolder, m_tDatabase + ".db");
			if (!File.Exists(tFile))
			{
				CreateDatabase(tFile);
			}

			SqliteConnection oSqlite = new SqliteConnection("Data Source=" + tFile);
			oSqlite.Open();
			m_oSqlite = oSqlite;
		}

		public void Close()
		{
			ReleaseSqlite();
		}

		public void Dispose()
		{
			ReleaseSqlite();
		}

		public SqlTransaction BeginTransaction()
		{
			if (State != ConnectionState.Open)
			{
				throw new InvalidOperationException("BeginTransaction requires an open and available Connection. The connection's current state is closed.");
			}
			if (m_oTransaction != null)
			{
				throw new InvalidOperationException("SqlConnection does not support parallel transactions.");
			}
			m_oTransaction = new SqlTransaction(this, m_oSqlite.BeginTransaction());
			return m_oTransaction;
		}

		public SqlCommand CreateCommand()
		{
			return new SqlCommand("", this);
		}

		/// <summary>
		/// Called by the transaction once it is committed or rolled back.
		/// </summary>
		internal void EndTransaction(SqlTransaction oTransaction)
		{
			if (m_oTransaction == oTransaction)
			{
				m_oTransaction = null;
			}
		}

		//----- METHOD: ReleaseSqlite
		// Rolls back a pending transaction (as closing does on SQL Server) and closes the file.
		private void ReleaseSqlite()
		{
			if (m_oTransaction != null)
			{
				SqlTransaction oTransaction = m_oTransaction;
				m_oTransaction = null;
				oTransaction.Abandon();
			}
			if (m_oSqlite != null)
			{
				m_oSqlite.Dispose();
				m_oSqlite = null;
			}
		}

		//----- METHOD: DataFolder
		// INSTANTHR_DATA, or InstantHR in the user's application-data folder.
		internal static string DataFolder()
		{
			string tFolder = Environment.GetEnvironmentVariable("INSTANTHR_DATA");
			if (tFolder == null || tFolder.Trim().Length == 0)
			{
				tFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "InstantHR");
			}
			return tFolder;
		}

		//----- METHOD: CreateDatabase
		// Runs sql/InstantHR.sql (beside the exe) in one transaction on a new file. The file is
		// made under a passing name and takes its own name only once the script has run, so a
		// failed creation leaves nothing behind.
		private static void CreateDatabase(string tFile)
		{
			string tScript = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sql", "InstantHR.sql");
			if (!File.Exists(tScript))
			{
				throw new FileNotFoundException("The database " + tFile + " does not exist, and the script that makes it is missing: " + tScript, tScript);
			}
			string tSql = File.ReadAllText(tScript);
			string tNewFile = tFile + "." + Guid.NewGuid().ToString("N") + ".new";

			try
			{
				using (SqliteConnection oSqlite = new SqliteConnection("Data Source=" + tNewFile))
				{
					oSqlite.Open();
					using (SqliteTransaction oTransaction = oSqlite.BeginTransaction())
					{
						using (SqliteCommand oCommand = oSqlite.CreateCommand())
						{
							oCommand.Transaction = oTransaction;
							oCommand.CommandText = tSql;
							oCommand.ExecuteNonQuery();
						}
						oTransaction.Commit();
					}
				}
				if (!File.Exists(tFile))
				{
					File.Move(tNewFile, tFile);
				}
			}
			finally
			{
				DeleteQuietly(tNewFile);
				DeleteQuietly(tNewFile + "-journal");
			}
		}

		private static void DeleteQuietly(string tFile)
		{
			try
			{
				if (File.Exists(tFile))
				{
					File.Delete(tFile);
				}
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
		}

		//----- METHOD: GetValue
		// The value of the first of the keys that the connection string has, or "".
		private static string GetValue(DbConnectionStringBuilder oBuilder, params string[] rgKeys)
		{
			foreach (string tKey in rgKeys)
			{
				object oValue;
				if (oBuilder.TryGetValue(tKey, out oValue) && oValue != null)
				{
					return oValue.ToString().Trim();
				}
			}
			return "";
		}
	}
}
