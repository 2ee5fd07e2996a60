using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexHRClasses;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The hiring wizard. Afterwards the flags tell which of the employee's records it changed.
	/// </summary>
	public class frmHire : Form
	{
		private bool m_fDirtyCompensation;
		private bool m_fDirtyPositionLeaveStatusAccount;
		private string m_tAccount = "";
		private DateTime m_dtDateOfHire;

		public frmHire()
		{
		}

		public bool DirtyCompensation
		{
			get { return m_fDirtyCompensation; }
		}

		/// <summary>
		/// True when the positions, leave plans, status or account changed.
		/// </summary>
		public bool DirtyPositionLeaveStatusAccount
		{
			get { return m_fDirtyPositionLeaveStatusAccount; }
		}

		public string Account
		{
			get { return m_tAccount; }
		}

		public DateTime DateOfHire
		{
			get { return m_dtDateOfHire; }
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, string fullName, string currency, string account, int employeeID, RequerySync leaveSync, RequerySync leavePlanSync, ApexHelp help, UserSettings userSettings)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// As the other overload, for callers that have no name or account at hand.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, string currency, int employeeID, RequerySync leaveSync, RequerySync leavePlanSync, ApexHelp help, UserSettings userSettings)
		{
			throw new NotImplementedException();
		}
	}
}
