using System;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The employee's timecard entries for a period (Timecards tab).
	/// Until its table and columns are named it loads no rows.
	/// </summary>
	public class ctlEmployeeTime : ctlAxGrid
	{
		public void Requery(int employeeID, DateTime start, DateTime stop)
		{
			Requery(employeeID);
		}
	}
}
