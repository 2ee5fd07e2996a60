using System;

namespace ApexHRClasses
{
	/// <summary>
	/// Opens the help file at a topic, over the window whose handle it holds.
	/// </summary>
	public class ApexHelp
	{
		private IntPtr m_hWindow;

		public ApexHelp(IntPtr windowHandle)
		{
			m_hWindow = windowHandle;
		}

		public void ShowHelp(HelpTopicEnum topic)
		{
			throw new NotImplementedException();
		}
	}
}
