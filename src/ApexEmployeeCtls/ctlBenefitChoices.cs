using System;
using ApexBaseCtls;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// One row for each of the company's benefits, by name, with the employee's tick and one more
	/// value: the enrolments of the Payroll, Compensation & Benefits tab and the benefits that
	/// COBRA continues. The rows are the benefits, so none is added or deleted here.
	/// </summary>
	public class ctlBenefitChoices : ctlAxGrid
	{
		public ctlBenefitChoices(string table, string tickColumn, string valueColumn, string valueCaption, Type valueType)
		{
			ListOf(table, "PersonID", "Benefits", "BenefitID");
			AddListColumn("BenefitID", "Benefit", "Benefits");
			AddListColumn(tickColumn, tickColumn, typeof(bool));
			AddListColumn(valueColumn, valueCaption, valueType);
			AllowNew = false;
			AllowDelete = false;
		}
	}
}
