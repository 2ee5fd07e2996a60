using System;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The people this employee succeeds (Succession tab, "Succeeds").
	/// </summary>
	public class ctlEmployeeSuccessor1 : ctlAxGrid
	{
		private NullableID m_nSuccessorID = new NullableID();
		private bool m_fDirty;

		public event EventHandler DirtyRaised;

		public ctlEmployeeSuccessor1()
		{
		}

		/// <summary>
		/// The successor whose rows are loaded; null when none is. Never null itself.
		/// </summary>
		public NullableID SuccessorID
		{
			get { return m_nSuccessorID; }
		}

		/// <summary>
		/// True once rows were changed and not yet saved.
		/// </summary>
		public bool Dirty
		{
			get { return m_fDirty; }
		}

		public void Init(SqlConnection connection, RequerySync stagesSync)
		{
			throw new NotImplementedException();
		}

		public void SetPermission(ReadWriteCreateDeleteEnum permission)
		{
			throw new NotImplementedException();
		}

		public void Requery(int successorID)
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
