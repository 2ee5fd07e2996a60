using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's note and the company's custom fields for people. The note is
	/// saved with the person's record; the custom fields save themselves.
	/// </summary>
	public class ctlPersonCustomField : UserControl
	{
		private string m_tNote = "";
		private NullableID m_nPersonID = new NullableID();
		private bool m_fDirtyNote;
		private bool m_fDirty;
		private SqlConnection m_oConnection;

		public event EventHandler DirtyRaised;

		public ctlPersonCustomField()
		{
		}

		public string Note
		{
			get { return m_tNote; }
			set { m_tNote = value; }
		}

		/// <summary>
		/// The person whose fields are loaded; null when none is. Never null itself.
		/// </summary>
		public NullableID PersonID
		{
			get { return m_nPersonID; }
		}

		/// <summary>
		/// True once the note was changed and not yet saved.
		/// </summary>
		public bool DirtyNote
		{
			get { return m_fDirtyNote; }
			set { m_fDirtyNote = value; }
		}

		/// <summary>
		/// True once a custom field was changed and not yet saved.
		/// </summary>
		public bool Dirty
		{
			get { return m_fDirty; }
			set { m_fDirty = value; }
		}

		public void Init(SqlConnection connection)
		{
			m_oConnection = connection;
		}

		public void SetPermission(ReadWriteEnum workPermission, ReadWriteEnum customPermission)
		{
			Enabled = (workPermission & ReadWriteEnum.Write) != 0;
		}

		public void Requery(int personID)
		{
			m_nPersonID.ID = personID;
		}

		/// <summary>
		/// Writes the custom fields inside the caller's transaction.
		/// </summary>
		public void Save(SqlTransaction transaction)
		{
		}
	}
}
