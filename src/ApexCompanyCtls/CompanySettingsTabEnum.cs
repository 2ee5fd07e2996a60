namespace ApexCompanyCtls
{
	/// <summary>
	/// The tab the company settings dialog opens on.
	/// </summary>
	public enum CompanySettingsTabEnum
	{
		Company,
		Reminders
	}
}
