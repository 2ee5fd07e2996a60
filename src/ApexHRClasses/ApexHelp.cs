using System;
using System.Windows.Forms;

namespace ApexHRClasses
{
	/// <summary>
	/// Opens the help file at a topic, over the window whose handle it holds.
	/// </summary>
	public class ApexHelp
	{
		private IntPtr m_hWindow;
		private frmHelp m_oHelpWindow;

		public ApexHelp(IntPtr windowHandle)
		{
			m_hWindow = windowHandle;
		}

		/// <summary>
		/// Shows the help window, one for this owner, at the topic's section.
		/// </summary>
		public void ShowHelp(HelpTopicEnum topic)
		{
			if (m_oHelpWindow == null || m_oHelpWindow.IsDisposed)
			{
				m_oHelpWindow = new frmHelp();
			}
			m_oHelpWindow.Show(Control.FromHandle(m_hWindow), topic);
		}
	}
}
