using System;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The employee's performance reviews (Reviews tab).
	/// Until its table and columns are named it loads no rows.
	/// </summary>
	public class ctlEmployeeReview : ctlAxGrid
	{
	}
}
