using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;

namespace ApexCompanyCtls
{
	/// <summary>
	/// The equipment a person has, on the person window's Equipment tab.
	/// </summary>
	public class ctlEmployeeEquipment : System.Windows.Forms.UserControl
	{
		private NullableID m_oEmployeeID = new NullableID();
		private int m_iSelectedIndex = -1;
		private SqlConnection m_oConnection;

		public ctlEmployeeEquipment()
		{
		}

		/// <summary>
		/// The person shown; null when nothing is loaded.
		/// </summary>
		public NullableID EmployeeID
		{
			get { return m_oEmployeeID; }
			set { m_oEmployeeID = value; }
		}

		public int SelectedIndex
		{
			get { return m_iSelectedIndex; }
			set { m_iSelectedIndex = value; }
		}

		public void Init(SqlConnection connection, RequerySync equipmentSync, string currency)
		{
			m_oConnection = connection;
		}

		public void SetPermission(ReadWriteCreateDeleteEnum permission)
		{
			Enabled = (permission & ReadWriteCreateDeleteEnum.Read) != 0;
		}

		public void Requery(int personID)
		{
			m_oEmployeeID.ID = personID;
		}
	}
}
