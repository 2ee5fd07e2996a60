using System;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The people who succeed this employee (Succession tab, "Succeeded by").
	/// Until its table and columns are named it loads no rows.
	/// </summary>
	public class ctlEmployeeSuccessor : ctlAxGrid
	{
		public void Init(SqlConnection connection, RequerySync stagesSync)
		{
			Init(connection);
		}
	}
}
