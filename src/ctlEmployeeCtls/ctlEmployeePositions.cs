using System;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBaseCtls;

namespace ctlEmployeeCtls
{
	/// <summary>
	/// The employee's position history with pay (Career tab).
	/// </summary>
	public class ctlEmployeePositions : ctlAxGrid
	{
		public ctlEmployeePositions()
		{
			ListOf("EmployeePositions", "PersonID");
			AddListColumn("Date", "Date", typeof(DateTime));
			AddListColumn("PositionID", "Position", "Positions");
			AddListColumn("Pay", "Pay", typeof(decimal));
			AddListColumn("PeriodID", "Per", "Periods");
			AddListColumn("Note", "Note", typeof(string));
		}

		/// <summary>
		/// The position names are read at each Requery, so the sync is not needed.
		/// </summary>
		public void Init(SqlConnection connection, RequerySync positionsSync, string currency)
		{
			Init(connection);
		}
	}
}
