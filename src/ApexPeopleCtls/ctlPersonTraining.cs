using System;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's training courses (Tests & Training tab).
	/// Until its table and columns are named it loads no rows.
	/// </summary>
	public class ctlPersonTraining : ctlAxGrid
	{
		public void Init(SqlConnection connection, RequerySync trainingSync)
		{
			Init(connection);
		}
	}
}
