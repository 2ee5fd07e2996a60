namespace ApexBaseClasses
{
	/// <summary>
	/// An integer ID that may be null. Setting ID makes it non-null. Two instances are equal
	/// when both are null or both hold the same ID; an int equals a non-null instance holding it.
	/// </summary>
	public class NullableID
	{
		private int m_iID;
		private bool m_fIsNull = true;

		public NullableID()
		{
		}

		public NullableID(int id)
		{
			ID = id;
		}

		public NullableID(bool isNull, int id)
		{
			m_iID = id;
			m_fIsNull = isNull;
		}

		public int ID
		{
			get { return m_iID; }
			set
			{
				m_iID = value;
				m_fIsNull = false;
			}
		}

		public bool IsNull
		{
			get { return m_fIsNull; }
			set { m_fIsNull = value; }
		}

		public void CopyTo(NullableID target)
		{
			target.m_iID = m_iID;
			target.m_fIsNull = m_fIsNull;
		}

		public bool Equals(int id)
		{
			return !m_fIsNull && m_iID == id;
		}

		public override bool Equals(object obj)
		{
			if (obj is int)
			{
				return Equals((int) obj);
			}
			NullableID oOther = obj as NullableID;
			if (oOther == null)
			{
				return false;
			}
			return m_fIsNull ? oOther.m_fIsNull : (!oOther.m_fIsNull && oOther.m_iID == m_iID);
		}

		public override int GetHashCode()
		{
			return m_fIsNull ? -1 : m_iID;
		}

		public override string ToString()
		{
			return m_fIsNull ? "" : m_iID.ToString();
		}
	}
}
