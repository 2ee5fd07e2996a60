using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The termination wizard. After an OK result the flags tell which of the employee's
	/// records it changed.
	/// </summary>
	public class frmFire : Form
	{
		private bool m_fCompensation;
		private bool m_fPosition;
		private bool m_fStatus;
		private bool m_fCOBRA;
		private string m_tReason = "";
		private bool m_fRehire;

		public frmFire()
		{
		}

		public bool Compensation
		{
			get { return m_fCompensation; }
		}

		public bool Position
		{
			get { return m_fPosition; }
		}

		public bool Status
		{
			get { return m_fStatus; }
		}

		/// <summary>
		/// True when the employee is to be offered COBRA coverage.
		/// </summary>
		public bool COBRA
		{
			get { return m_fCOBRA; }
		}

		public string Reason
		{
			get { return m_tReason; }
		}

		public bool Rehire
		{
			get { return m_fRehire; }
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, int employeeID)
		{
			throw new NotImplementedException();
		}
	}
}
