using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The employee's communication history (Communication tab).
	/// </summary>
	public class ctlEmployeeCommunications : UserControl
	{
		private int m_iSelectedIndex = -1;
		private NullableID m_nEmployeeID = new NullableID();
		private SqlConnection m_oConnection;

		public ctlEmployeeCommunications()
		{
		}

		/// <summary>
		/// The selected entry; -1 for none.
		/// </summary>
		public int SelectedIndex
		{
			get { return m_iSelectedIndex; }
			set { m_iSelectedIndex = value; }
		}

		/// <summary>
		/// The employee whose entries are loaded; null when none is. Never null itself.
		/// </summary>
		public NullableID EmployeeID
		{
			get { return m_nEmployeeID; }
		}

		public void Init(SqlConnection connection)
		{
			m_oConnection = connection;
		}

		public void SetPermission(ReadWriteCreateDeleteEnum permission)
		{
			Enabled = (permission & ReadWriteCreateDeleteEnum.Read) != 0;
		}

		public void Requery(int employeeID)
		{
			m_nEmployeeID.ID = employeeID;
		}
	}
}
