using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's home address.
	/// </summary>
	public class ctlHomeAddress : UserControl
	{
		private string m_tHomeAddress = "";
		private string m_tHomeAddress2 = "";
		private string m_tHomeCity = "";
		private string m_tHomeState = "";
		private string m_tHomeZip = "";
		private string m_tHomeCountry = "";
		private bool m_fDirty;

		public event EventHandler DirtyRaised;

		public ctlHomeAddress()
		{
		}

		public string HomeAddress
		{
			get { return m_tHomeAddress; }
			set { m_tHomeAddress = value; }
		}

		public string HomeAddress2
		{
			get { return m_tHomeAddress2; }
			set { m_tHomeAddress2 = value; }
		}

		public string HomeCity
		{
			get { return m_tHomeCity; }
			set { m_tHomeCity = value; }
		}

		public string HomeState
		{
			get { return m_tHomeState; }
			set { m_tHomeState = value; }
		}

		public string HomeZip
		{
			get { return m_tHomeZip; }
			set { m_tHomeZip = value; }
		}

		public string HomeCountry
		{
			get { return m_tHomeCountry; }
			set { m_tHomeCountry = value; }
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
