using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's work address.
	/// </summary>
	public class ctlWorkAddress : UserControl
	{
		private string m_tWorkAddress = "";
		private string m_tWorkAddress2 = "";
		private string m_tWorkCity = "";
		private string m_tWorkState = "";
		private string m_tWorkZip = "";
		private string m_tWorkCountry = "";
		private bool m_fDirty;

		public event EventHandler DirtyRaised;

		public ctlWorkAddress()
		{
		}

		public string WorkAddress
		{
			get { return m_tWorkAddress; }
			set { m_tWorkAddress = value; }
		}

		public string WorkAddress2
		{
			get { return m_tWorkAddress2; }
			set { m_tWorkAddress2 = value; }
		}

		public string WorkCity
		{
			get { return m_tWorkCity; }
			set { m_tWorkCity = value; }
		}

		public string WorkState
		{
			get { return m_tWorkState; }
			set { m_tWorkState = value; }
		}

		public string WorkZip
		{
			get { return m_tWorkZip; }
			set { m_tWorkZip = value; }
		}

		public string WorkCountry
		{
			get { return m_tWorkCountry; }
			set { m_tWorkCountry = value; }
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
