using System;

namespace ApexBaseClasses
{
	/// <summary>
	/// A date that may be null, as a grid cell holds it.
	/// </summary>
	public class NullableDate
	{
		private bool m_fIsNull;
		private DateTime m_dtValue;

		public NullableDate(bool isNull, DateTime value)
		{
			m_fIsNull = isNull;
			m_dtValue = value;
		}

		public bool IsNull
		{
			get { return m_fIsNull; }
		}

		public DateTime Value
		{
			get { return m_dtValue; }
		}

		public override string ToString()
		{
			return m_fIsNull ? "" : m_dtValue.ToShortDateString();
		}
	}
}
