using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's personal details: birth date, SSN, race, marital status and family.
	/// </summary>
	public class ctlPersonal : UserControl
	{
		private DateTime m_dtDOB;
		private bool m_fDOBIsNull = true;
		private string m_tSSN = "";
		private int m_iRaceID;
		private int m_iMaritalStatusID;
		private int m_iDependants;
		private string m_tSpouse = "";
		private string m_tChildren = "";
		private bool m_fSmoker;
		private bool m_fDisabled;
		private bool m_fDirty;

		public event EventHandler DirtyRaised;

		public ctlPersonal()
		{
		}

		public DateTime DOB
		{
			get { return m_dtDOB; }
			set { m_dtDOB = value; }
		}

		public bool DOBIsNull
		{
			get { return m_fDOBIsNull; }
			set { m_fDOBIsNull = value; }
		}

		public string SSN
		{
			get { return m_tSSN; }
			set { m_tSSN = value; }
		}

		public int RaceID
		{
			get { return m_iRaceID; }
			set { m_iRaceID = value; }
		}

		public int MaritalStatusID
		{
			get { return m_iMaritalStatusID; }
			set { m_iMaritalStatusID = value; }
		}

		public int Dependants
		{
			get { return m_iDependants; }
			set { m_iDependants = value; }
		}

		public string Spouse
		{
			get { return m_tSpouse; }
			set { m_tSpouse = value; }
		}

		public string Children
		{
			get { return m_tChildren; }
			set { m_tChildren = value; }
		}

		public bool Smoker
		{
			get { return m_fSmoker; }
			set { m_fSmoker = value; }
		}

		public bool Disabled
		{
			get { return m_fDisabled; }
			set { m_fDisabled = value; }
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
