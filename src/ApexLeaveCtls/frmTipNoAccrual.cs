using System;
using System.Windows.Forms;

namespace ApexLeaveCtls
{
	/// <summary>
	/// Tells the user that the person has no leave accrual plans. Yes means set them up now;
	/// ShowTipIfNoAccrual is the "show this tip again" choice.
	/// </summary>
	public class frmTipNoAccrual : System.Windows.Forms.Form
	{
		private bool m_fShowTipIfNoAccrual = true;

		public frmTipNoAccrual()
		{
		}

		public bool ShowTipIfNoAccrual
		{
			get { return m_fShowTipIfNoAccrual; }
		}

		public DialogResult ShowDialog(IWin32Window owner, string fullName)
		{
			throw new NotImplementedException();
		}
	}
}
