using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBOs;
using ApexHRClasses;

namespace ApexWizards
{
	/// <summary>
	/// The company setup wizard. Reset says the wizard ran (the main window then restores no
	/// windows); NextAction is the step the user picked.
	/// </summary>
	public class frmCWizard : System.Windows.Forms.Form
	{
		private bool m_fReset;
		private CWizardNextActionEnum m_eNextAction = CWizardNextActionEnum.None;

		public frmCWizard()
		{
		}

		public bool Reset
		{
			get { return m_fReset; }
		}

		public CWizardNextActionEnum NextAction
		{
			get { return m_eNextAction; }
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, CompanySettings companySettings, UserSettings userSettings, RequerySyncs syncs, ApexHelp help)
		{
			throw new NotImplementedException();
		}
	}
}
