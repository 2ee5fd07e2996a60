using System;
using ApexBaseCtls;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The date the employee's seniority begins.
	/// </summary>
	public class ctlSeniority : ctlAxEditor
	{
		public ctlSeniority()
		{
			AddDate("SeniorityBegins", "Seniority", false);
		}

		public DateTime SeniorityBegins
		{
			get { return (DateTime) Get("SeniorityBegins"); }
			set { Set("SeniorityBegins", value); }
		}
	}
}
