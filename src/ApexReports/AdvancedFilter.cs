namespace ApexReports
{
	/// <summary>
	/// The advanced part of the tabular report filter. In advanced mode the people are picked
	/// one by one instead of by organization.
	/// </summary>
	public class AdvancedFilter
	{
		private bool m_fAdvancedMode;

		public bool AdvancedMode
		{
			get { return m_fAdvancedMode; }
			set { m_fAdvancedMode = value; }
		}
	}
}
