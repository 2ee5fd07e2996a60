using System;

namespace ApexHRClasses
{
	/// <summary>
	/// A named period (this month, all...) with its first and last day.
	/// </summary>
	public class PeriodOption
	{
		private PeriodOptionEnum m_eOption;
		private string m_tText;
		private DateTime m_dtStart;
		private DateTime m_dtStop;

		public PeriodOption(PeriodOptionEnum option, string text, DateTime start, DateTime stop)
		{
			m_eOption = option;
			m_tText = text;
			m_dtStart = start;
			m_dtStop = stop;
		}

		public PeriodOptionEnum Option
		{
			get { return m_eOption; }
		}

		public string Text
		{
			get { return m_tText; }
		}

		public DateTime Start
		{
			get { return m_dtStart; }
		}

		public DateTime Stop
		{
			get { return m_dtStop; }
		}

		public override string ToString()
		{
			return m_tText;
		}
	}
}
