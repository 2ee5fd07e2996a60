using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBOs;
using ApexHRClasses;

namespace ApexSecurity
{
	/// <summary>
	/// The person's logon account (Security tab).
	/// </summary>
	public class ctlSecurityAccount : UserControl
	{
		private string m_tAccount = "";
		private bool m_fDirty;
		private SqlConnection m_oConnection;

		public event EventHandler DirtyRaised;

		public ctlSecurityAccount()
		{
		}

		public string Account
		{
			get { return m_tAccount; }
			set { m_tAccount = value; }
		}

		/// <summary>
		/// True once the user changed a value that is not yet saved.
		/// </summary>
		public bool Dirty
		{
			get { return m_fDirty; }
			set { m_fDirty = value; }
		}

		public void Init(SqlConnection connection, ApexHelp help, UserSettings userSettings)
		{
			m_oConnection = connection;
		}

		public void SetPermission(ReadWriteEnum permission)
		{
			Enabled = (permission & ReadWriteEnum.Write) != 0;
		}

		/// <summary>
		/// Writes the account inside the caller's transaction.
		/// </summary>
		public void Save(SqlTransaction transaction, int personID)
		{
		}
	}
}
