namespace ApexBaseClasses
{
	/// <summary>
	/// Tells its subscribers that a list they show has changed, so they requery.
	/// </summary>
	public class RequerySync
	{
		private VoidDelegate m_fnSubscribers;

		public void Subscribe(VoidDelegate fnRequery)
		{
			m_fnSubscribers += fnRequery;
		}

		/// <summary>
		/// Removes a subscriber; a new delegate over the same method and target matches it.
		/// </summary>
		public void Unsubscribe(VoidDelegate fnRequery)
		{
			m_fnSubscribers -= fnRequery;
		}

		public void Signal()
		{
			if (m_fnSubscribers != null)
			{
				m_fnSubscribers();
			}
		}
	}
}
