using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexHRClasses;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The promotion and demotion wizard. Afterwards the flags tell which of the
	/// employee's records it changed.
	/// </summary>
	public class frmPromote : Form
	{
		private bool m_fCompensationUpdated;
		private bool m_fPositionUpdated;
		private bool m_fLeavePlansUpdated;
		private string m_tAccount = "";

		public frmPromote()
		{
		}

		public bool CompensationUpdated
		{
			get { return m_fCompensationUpdated; }
		}

		public bool PositionUpdated
		{
			get { return m_fPositionUpdated; }
		}

		public bool LeavePlansUpdated
		{
			get { return m_fLeavePlansUpdated; }
		}

		public string Account
		{
			get { return m_tAccount; }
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
