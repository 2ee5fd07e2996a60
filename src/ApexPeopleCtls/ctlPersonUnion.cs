using System;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's union memberships (Skills & Unions tab).
	/// Until its table and columns are named it loads no rows.
	/// </summary>
	public class ctlPersonUnion : ctlAxGrid
	{
		public void Init(SqlConnection connection, RequerySync unionSync)
		{
			Init(connection);
		}
	}
}
