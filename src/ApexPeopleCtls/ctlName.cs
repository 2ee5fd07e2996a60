using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's name: title, first, middle, last, suffix and credentials.
	/// </summary>
	public class ctlName : UserControl
	{
		private string m_tTitle = "";
		private string m_tFirst = "";
		private string m_tMiddle = "";
		private string m_tLast = "";
		private string m_tSuffix = "";
		private string m_tCredentials = "";
		private bool m_fDirty;

		public event EventHandler DirtyRaised;

		public ctlName()
		{
		}

		public string Title
		{
			get { return m_tTitle; }
			set { m_tTitle = value; }
		}

		public string First
		{
			get { return m_tFirst; }
			set { m_tFirst = value; }
		}

		public string Middle
		{
			get { return m_tMiddle; }
			set { m_tMiddle = value; }
		}

		public string Last
		{
			get { return m_tLast; }
			set { m_tLast = value; }
		}

		public string Suffix
		{
			get { return m_tSuffix; }
			set { m_tSuffix = value; }
		}

		public string Credentials
		{
			get { return m_tCredentials; }
			set { m_tCredentials = value; }
		}

		/// <summary>
		/// True once the user changed a value that is not yet saved.
		/// </summary>
		public bool Dirty
		{
			get { return m_fDirty; }
			set { m_fDirty = value; }
		}

		public void InitWithOpenConnection(SqlConnection openConnection)
		{
			throw new NotImplementedException();
		}

		public void SetPermission(ReadWriteEnum permission)
		{
			throw new NotImplementedException();
		}
	}
}
