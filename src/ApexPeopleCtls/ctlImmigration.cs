using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's citizenship, passport, visa and Form I-9 status.
	/// </summary>
	public class ctlImmigration : UserControl
	{
		private int m_iI9StatusID;
		private DateTime m_dtRenewI9Status;
		private bool m_fRenewI9StatusIsNull = true;
		private string m_tCountry = "";
		private string m_tVisa = "";
		private DateTime m_dtVisaExpires;
		private bool m_fVisaExpiresIsNull = true;
		private string m_tPassport = "";
		private DateTime m_dtPassportExpires;
		private bool m_fPassportExpiresIsNull = true;
		private bool m_fDirty;

		public event EventHandler DirtyRaised;

		public ctlImmigration()
		{
		}

		public int I9StatusID
		{
			get { return m_iI9StatusID; }
			set { m_iI9StatusID = value; }
		}

		public DateTime RenewI9Status
		{
			get { return m_dtRenewI9Status; }
			set { m_dtRenewI9Status = value; }
		}

		public bool RenewI9StatusIsNull
		{
			get { return m_fRenewI9StatusIsNull; }
			set { m_fRenewI9StatusIsNull = value; }
		}

		public string Country
		{
			get { return m_tCountry; }
			set { m_tCountry = value; }
		}

		public string Visa
		{
			get { return m_tVisa; }
			set { m_tVisa = value; }
		}

		public DateTime VisaExpires
		{
			get { return m_dtVisaExpires; }
			set { m_dtVisaExpires = value; }
		}

		public bool VisaExpiresIsNull
		{
			get { return m_fVisaExpiresIsNull; }
			set { m_fVisaExpiresIsNull = value; }
		}

		public string Passport
		{
			get { return m_tPassport; }
			set { m_tPassport = value; }
		}

		public DateTime PassportExpires
		{
			get { return m_dtPassportExpires; }
			set { m_dtPassportExpires = value; }
		}

		public bool PassportExpiresIsNull
		{
			get { return m_fPassportExpiresIsNull; }
			set { m_fPassportExpiresIsNull = value; }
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
