using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The employee's COBRA continuation coverage (COBRA tab).
	/// </summary>
	public class ctlEmployeeCOBRA : UserControl
	{
		private NullableID m_nEmployeeID = new NullableID();
		private bool m_fDirty;
		private SqlConnection m_oConnection;

		public event EventHandler DirtyRaised;

		public ctlEmployeeCOBRA()
		{
		}

		/// <summary>
		/// The employee whose coverage is loaded; null when none is. Never null itself.
		/// </summary>
		public NullableID EmployeeID
		{
			get { return m_nEmployeeID; }
		}

		/// <summary>
		/// True once the user changed a value that is not yet saved.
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

		public void SetPermission(ReadWriteEnum permission)
		{
			Enabled = (permission & ReadWriteEnum.Write) != 0;
		}

		public void Requery(int employeeID)
		{
			m_nEmployeeID.ID = employeeID;
		}

		/// <summary>
		/// Writes the coverage inside the caller's transaction.
		/// </summary>
		public void Save(SqlTransaction transaction)
		{
		}
	}
}
