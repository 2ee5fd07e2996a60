/*
 * Period filter choices; ctlLeaveEmployee uses a value's position as its index into the period
 * combo.
 */
namespace ApexHRClasses
{
	public enum PeriodOptionEnum
	{
		All,
		ThisWeek,
		LastWeek,
		ThisMonth,
		LastMonth,
		ThisYear,
		LastYear,
		Custom
	}
}
