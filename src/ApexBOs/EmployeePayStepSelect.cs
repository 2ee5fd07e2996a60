/*
 * Holds how an employee is paid; a new one defaults to 1.5 times pay for overtime, 1 for holidays
 * and weekends, weekly overtime.
 */
namespace ApexBOs
{
	/// <summary>
	/// How an employee is paid.
	/// </summary>
	public class EmployeePayStepSelect
	{
		public bool Salaried;
		public decimal OTPayMultiplier = 1.5m;
		public decimal HolidayPayMultiplier = 1m;
		public decimal WeekendPayMultiplier = 1m;
		public OTBasisEnum OTBasis = OTBasisEnum.Weekly;
		public int FilingStatusID;
		public int FITExemptions;
		public bool DirectDeposit;
		public decimal FirstPayrollPayment;
	}
}
