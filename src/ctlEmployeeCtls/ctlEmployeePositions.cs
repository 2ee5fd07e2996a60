using System;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ctlEmployeeCtls
{
	/// <summary>
	/// The employee's position history (Career tab).
	/// </summary>
	public class ctlEmployeePositions : ctlAxGrid
	{
		private NullableID m_nEmployeeID = new NullableID();
		private bool m_fDirty;

		public event EventHandler DirtyRaised;

		public ctlEmployeePositions()
		{
		}

		/// <summary>
		/// The person whose rows are loaded; null when none is. Never null itself.
		/// </summary>
		public NullableID EmployeeID
		{
			get { return m_nEmployeeID; }
		}

		/// <summary>
		/// True once rows were changed and not yet saved.
		/// </summary>
		public bool Dirty
		{
			get { return m_fDirty; }
		}

		public void Init(SqlConnection connection, RequerySync positionsSync, string currency)
		{
			throw new NotImplementedException();
		}

		public void SetPermission(ReadWriteCreateDeleteEnum permission)
		{
			throw new NotImplementedException();
		}

		public void Requery(int employeeID)
		{
			throw new NotImplementedException();
		}

		public void Requery()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Writes the changed rows inside the caller's transaction.
		/// </summary>
		public void Save(SqlTransaction transaction)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Marks the rows clean after the transaction commits.
		/// </summary>
		public void AcceptChanges()
		{
			throw new NotImplementedException();
		}
	}
}
