namespace ApexBaseClasses
{
	/// <summary>
	/// A bool that may also be unset: new TriState() is unset, new TriState(b) holds b.
	/// </summary>
	public class TriState
	{
		private bool m_fIsNull = true;
		private bool m_fValue;

		public TriState()
		{
		}

		public TriState(bool value)
		{
			m_fIsNull = false;
			m_fValue = value;
		}

		public bool IsNull
		{
			get { return m_fIsNull; }
		}

		public bool Value
		{
			get { return m_fValue; }
		}
	}
}
