namespace ApexBaseClasses
{
	/// <summary>
	/// One row of a list: an int key and the text shown for it.
	/// </summary>
	public class ListItem
	{
		private int m_iKey;
		private string m_tText;

		public ListItem(int key, string text)
		{
			m_iKey = key;
			m_tText = text;
		}

		public int Key
		{
			get { return m_iKey; }
		}

		public string Text
		{
			get { return m_tText; }
		}

		public override string ToString()
		{
			return m_tText;
		}
	}
}
