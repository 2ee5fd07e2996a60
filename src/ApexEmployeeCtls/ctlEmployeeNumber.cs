using System;
using ApexBaseCtls;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The employee's number.
	/// </summary>
	public class ctlEmployeeNumber : ctlAxEditor
	{
		private int m_iEmployeeID;

		public ctlEmployeeNumber()
		{
			AddText("EmployeeNumber", "Employee #");
		}

		public string EmployeeNumber
		{
			get { return (string) Get("EmployeeNumber"); }
			set { Set("EmployeeNumber", value); }
		}

		/// <summary>
		/// The employee whose number is shown.
		/// </summary>
		public int EmployeeID
		{
			get { return m_iEmployeeID; }
			set { m_iEmployeeID = value; }
		}
	}
}
