using System;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The people this employee succeeds (Succession tab, "Succeeds").
	/// Until its table and columns are named it loads no rows.
	/// </summary>
	public class ctlEmployeeSuccessor1 : ctlAxGrid
	{
		public void Init(SqlConnection connection, RequerySync stagesSync)
		{
			Init(connection);
		}

		/// <summary>
		/// The successor whose rows are loaded; null when none is.
		/// </summary>
		public NullableID SuccessorID
		{
			get { return EmployeeID; }
		}
	}
}
