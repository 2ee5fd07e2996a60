using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's driver licence and its insurance.
	/// </summary>
	public class ctlLicense : UserControl
	{
		private string m_tLicenseNumber = "";
		private string m_tState = "";
		private DateTime m_dtLicenseExpires;
		private bool m_fLicenseExpiresIsNull = true;
		private DateTime m_dtInsuranceExpires;
		private bool m_fInsuranceExpiresIsNull = true;
		private bool m_fCDL;
		private bool m_fDirty;

		public event EventHandler DirtyRaised;

		public ctlLicense()
		{
		}

		public string LicenseNumber
		{
			get { return m_tLicenseNumber; }
			set { m_tLicenseNumber = value; }
		}

		public string State
		{
			get { return m_tState; }
			set { m_tState = value; }
		}

		public DateTime LicenseExpires
		{
			get { return m_dtLicenseExpires; }
			set { m_dtLicenseExpires = value; }
		}

		public bool LicenseExpiresIsNull
		{
			get { return m_fLicenseExpiresIsNull; }
			set { m_fLicenseExpiresIsNull = value; }
		}

		public DateTime InsuranceExpires
		{
			get { return m_dtInsuranceExpires; }
			set { m_dtInsuranceExpires = value; }
		}

		public bool InsuranceExpiresIsNull
		{
			get { return m_fInsuranceExpiresIsNull; }
			set { m_fInsuranceExpiresIsNull = value; }
		}

		public bool CDL
		{
			get { return m_fCDL; }
			set { m_fCDL = value; }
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
