// SQL Server stand-in: System.Data.SqlClient.SqlCommand, as InstantHR uses it.
// It hands its work to SQLite through Mono.Data.Sqlite, after turning the few SQL Server
// functions that have no standard form into SQLite's: SUSER_SNAME() and GETDATE() become
// parameters, SCOPE_IDENTITY() and @@IDENTITY become last_insert_rowid(), and
// BACKUP DATABASE d TO DISK = @File becomes VACUUM INTO @File (a relative file goes to the
// data folder, as SQL Server's goes to its backup folder).
using System;
using System.Data;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
	/// <summary>
	/// One SQL text (Text only, no stored procedures) with its @name parameters.
	/// </summary>
	public class SqlCommand : IDisposable
	{
		private const string LoginParameter = "@InstantHR_SUserSName";
		private const string NowParameter = "@InstantHR_GetDate";

		// A string literal (left as it is) or one of the functions to translate.
		private static readonly Regex s_oFunctions = new Regex(
			@"'(?:[^']|'')*'|\bSUSER_SNAME\s*\(\s*\)|\bSCOPE_IDENTITY\s*\(\s*\)|@@IDENTITY\b|\bGETDATE\s*\(\s*\)|\bBACKUP\s+DATABASE\s+\S+\s+TO\s+DISK\s*=",
			RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

		private string m_tCommandText = "";
		private SqlConnection m_oConnection;
		private SqlTransaction m_oTransaction;
		private SqlParameterCollection m_oParameters = new SqlParameterCollection();

		public SqlCommand()
		{
		}

		public SqlCommand(string sql)
		{
			CommandText = sql;
		}

		public SqlCommand(string sql, SqlConnection connection)
		{
			CommandText = sql;
			m_oConnection = connection;
		}

		public SqlCommand(string sql, SqlConnection connection, SqlTransaction transaction)
		{
			CommandText = sql;
			m_oConnection = connection;
			m_oTransaction = transaction;
		}

		public string CommandText
		{
			get
			{
				return m_tCommandText;
			}
			set
			{
				m_tCommandText = value == null ? "" : value;
			}
		}

		public SqlConnection Connection
		{
			get
			{
				return m_oConnection;
			}
			set
			{
				m_oConnection = value;
			}
		}

		public SqlTransaction Transaction
		{
			get
			{
				return m_oTransaction;
			}
			set
			{
				m_oTransaction = value;
			}
		}

		/// <summary>
		/// Only CommandType.Text: the stand-in has no stored procedures.
		/// </summary>
		public CommandType CommandType
		{
			get
			{
				return CommandType.Text;
			}
			set
			{
				if (value != CommandType.Text)
				{
					throw new NotSupportedException("The SQL Server stand-in runs only CommandType.Text, not " + value + ".");
				}
			}
		}

		public SqlParameterCollection Parameters
		{
			get
			{
				return m_oParameters;
			}
		}

		public int ExecuteNonQuery()
		{
			using (SqliteCommand oCommand = MakeSqliteCommand("ExecuteNonQuery"))
			{
				return oCommand.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// The first column of the first row: null when there is no row, DBNull.Value for NULL.
		/// </summary>
		public object ExecuteScalar()
		{
			using (SqliteCommand oCommand = MakeSqliteCommand("ExecuteScalar"))
			{
				return oCommand.ExecuteScalar();
			}
		}

		public IDataReader ExecuteReader()
		{
			return ExecuteReader(CommandBehavior.Default);
		}

		public IDataReader ExecuteReader(CommandBehavior behavior)
		{
			SqliteCommand oCommand = MakeSqliteCommand("ExecuteReader");
			IDataReader oReader = oCommand.ExecuteReader(behavior);
			// The SQLite command stays alive until its reader is closed.
			oCommand.Dispose();
			return oReader;
		}

		public void Dispose()
		{
		}

		//----- METHOD: MakeSqliteCommand
		// Checks the connection and transaction as SQL Server does, translates the text and
		// binds the parameters (null as DBNull).
		private SqliteCommand MakeSqliteCommand(string tMethod)
		{
			SqlConnection oConnection = m_oConnection;
			if (oConnection == null && m_oTransaction != null)
			{
				oConnection = m_oTransaction.Connection;
			}
			if (oConnection == null)
			{
				throw new InvalidOperationException(tMethod + ": Connection property has not been initialized.");
			}
			if (oConnection.State != ConnectionState.Open)
			{
				throw new InvalidOperationException(tMethod + " requires an open and available Connection. The connection's current state is closed.");
			}
			SqlTransaction oPending = oConnection.PendingTransaction;
			if (m_oTransaction != null && m_oTransaction != oPending)
			{
				throw new InvalidOperationException("The transaction is not associated with the command's connection, or it has completed.");
			}
			if (oPending != null && m_oTransaction == null)
			{
				throw new InvalidOperationException(tMethod + " requires the command to have a transaction when the connection assigned to the command is in a pending local transaction.  The Transaction property of the command has not been initialized.");
			}

			bool fLogin = false;
			bool fNow = false;
			bool fBackup = false;
			string tSql = s_oFunctions.Replace(m_tCommandText, delegate(Match oMatch)
			{
				string tMatch = oMatch.Value.ToUpperInvariant();
				if (tMatch.StartsWith("'"))
				{
					return oMatch.Value;
				}
				if (tMatch.StartsWith("SUSER_SNAME"))
				{
					fLogin = true;
					return LoginParameter;
				}
				if (tMatch.StartsWith("GETDATE"))
				{
					fNow = true;
					return NowParameter;
				}
				if (tMatch.StartsWith("BACKUP"))
				{
					fBackup = true;
					return "VACUUM INTO";
				}
				return "last_insert_rowid()";
			});

			SqliteCommand oCommand = oConnection.SqliteConnection.CreateCommand();
			oCommand.CommandText = tSql;
			if (oPending != null)
			{
				oCommand.Transaction = oPending.SqliteTransaction;
			}
			for (int iParameter = 0; iParameter < m_oParameters.Count; iParameter++)
			{
				SqlParameter oParameter = m_oParameters[iParameter];
				string tName = oParameter.ParameterName == null ? "" : oParameter.ParameterName;
				if (!tName.StartsWith("@"))
				{
					tName = "@" + tName;
				}
				object oValue = oParameter.Value;
				if (fBackup && oValue is string)
				{
					oValue = System.IO.Path.Combine(SqlConnection.DataFolder(), (string) oValue);
				}
				oCommand.Parameters.AddWithValue(tName, oValue == null ? DBNull.Value : oValue);
			}
			if (fLogin)
			{
				oCommand.Parameters.AddWithValue(LoginParameter, oConnection.Login);
			}
			if (fNow)
			{
				oCommand.Parameters.AddWithValue(NowParameter, DateTime.Now);
			}
			return oCommand;
		}
	}
}
