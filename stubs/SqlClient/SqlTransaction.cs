// SQL Server stand-in: System.Data.SqlClient.SqlTransaction, as InstantHR uses it.
// It hands its work to SQLite through Mono.Data.Sqlite (a SqliteTransaction on the connection's file).
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
	/// <summary>
	/// A transaction begun by SqlConnection.BeginTransaction(). Disposing it without
	/// Commit() rolls it back.
	/// </summary>
	public class SqlTransaction : IDisposable
	{
		private SqlConnection m_oConnection;
		private SqliteTransaction m_oSqlite;

		internal SqlTransaction(SqlConnection oConnection, SqliteTransaction oSqlite)
		{
			m_oConnection = oConnection;
			m_oSqlite = oSqlite;
		}

		/// <summary>
		/// The connection, or null once the transaction is committed or rolled back (as on SQL Server).
		/// </summary>
		public SqlConnection Connection
		{
			get
			{
				return m_oConnection;
			}
		}

		internal SqliteTransaction SqliteTransaction
		{
			get
			{
				return m_oSqlite;
			}
		}

		public void Commit()
		{
			CheckPending();
			m_oSqlite.Commit();
			Finish();
		}

		public void Rollback()
		{
			CheckPending();
			m_oSqlite.Rollback();
			Finish();
		}

		public void Dispose()
		{
			if (m_oSqlite != null)
			{
				Abandon();
			}
		}

		//----- METHOD: Abandon
		// Rolls back what is still pending, if the file is still open, and ends the transaction.
		internal void Abandon()
		{
			if (m_oSqlite == null)
			{
				return;
			}
			try
			{
				if (m_oConnection != null && m_oConnection.State == ConnectionState.Open)
				{
					m_oSqlite.Rollback();
				}
			}
			finally
			{
				Finish();
			}
		}

		private void CheckPending()
		{
			if (m_oSqlite == null)
			{
				throw new InvalidOperationException("This SqlTransaction has completed; it is no longer usable.");
			}
		}

		private void Finish()
		{
			SqliteTransaction oSqlite = m_oSqlite;
			m_oSqlite = null;
			if (oSqlite != null)
			{
				oSqlite.Dispose();
			}
			if (m_oConnection != null)
			{
				m_oConnection.EndTransaction(this);
				m_oConnection = null;
			}
		}
	}
}
