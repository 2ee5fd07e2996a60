namespace ApexWizards
{
	/// <summary>
	/// What the company setup wizard asks the main window to do after it closes.
	/// </summary>
	public enum CWizardNextActionEnum
	{
		None,
		LeaveWizard_Open,
		CompanySettings,
		Employees_Import,
		Employees_Manual,
		Hire_Employees
	}
}
