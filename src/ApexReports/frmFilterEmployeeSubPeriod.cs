namespace ApexReports
{
	/// <summary>
	/// One section of the employee profile, for one employee over a period.
	/// </summary>
	public class frmFilterEmployeeSubPeriod : frmFilterEmployeeSub
	{
		public frmFilterEmployeeSubPeriod() : base("", FilterFieldsEnum.Person | FilterFieldsEnum.Period)
		{
		}
	}
}
