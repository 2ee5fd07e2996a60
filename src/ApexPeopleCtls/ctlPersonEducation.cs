using System;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's degrees (Degrees, Certifications & Continuing Ed tab).
	/// </summary>
	public class ctlPersonEducation : ctlAxGrid
	{
		private NullableID m_nPersonID = new NullableID();
		private bool m_fDirty;

		public event EventHandler DirtyRaised;

		public ctlPersonEducation()
		{
		}

		/// <summary>
		/// The person whose rows are loaded; null when none is. Never null itself.
		/// </summary>
		public NullableID PersonID
		{
			get { return m_nPersonID; }
		}

		/// <summary>
		/// True once rows were changed and not yet saved.
		/// </summary>
		public bool Dirty
		{
			get { return m_fDirty; }
		}

		public void Init(SqlConnection connection)
		{
			throw new NotImplementedException();
		}

		public void SetPermission(ReadWriteCreateDeleteEnum permission)
		{
			throw new NotImplementedException();
		}

		public void Requery(int personID)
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
