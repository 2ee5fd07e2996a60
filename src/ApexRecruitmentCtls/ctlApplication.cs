using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexRecruitmentCtls
{
	/// <summary>
	/// An applicant's application: when applied, current job, pay expected (per PeriodID) and
	/// willingness to relocate.
	/// </summary>
	public class ctlApplication : System.Windows.Forms.UserControl
	{
		private DateTime m_dtApplied = DateTime.Today;
		private string m_tCurrentEmployer = "";
		private string m_tCurrentJobTitle = "";
		private decimal m_dPayExpectationMinimum;
		private decimal m_dPayExpectationMaximum;
		private int m_iPeriodID;
		private bool m_fWillRelocate;
		private bool m_fDirty;

		public ctlApplication()
		{
		}

		public DateTime Applied
		{
			get { return m_dtApplied; }
			set { m_dtApplied = value; }
		}

		public string CurrentEmployer
		{
			get { return m_tCurrentEmployer; }
			set { m_tCurrentEmployer = value; }
		}

		public string CurrentJobTitle
		{
			get { return m_tCurrentJobTitle; }
			set { m_tCurrentJobTitle = value; }
		}

		public decimal PayExpectationMinimum
		{
			get { return m_dPayExpectationMinimum; }
			set { m_dPayExpectationMinimum = value; }
		}

		public decimal PayExpectationMaximum
		{
			get { return m_dPayExpectationMaximum; }
			set { m_dPayExpectationMaximum = value; }
		}

		public int PeriodID
		{
			get { return m_iPeriodID; }
			set { m_iPeriodID = value; }
		}

		public bool WillRelocate
		{
			get { return m_fWillRelocate; }
			set { m_fWillRelocate = value; }
		}

		public bool Dirty
		{
			get { return m_fDirty; }
			set { m_fDirty = value; }
		}

		/// <summary>
		/// The Applicant Info page is removed on every Show, so this control has no lists to load.
		/// </summary>
		public void InitWithOpenConnection(SqlConnection connection, NullableID requisitionID, NullableID recruiterID)
		{
		}
	}
}
