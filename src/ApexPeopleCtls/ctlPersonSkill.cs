using System;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's skills (Skills & Unions tab). The company permission governs
	/// the list of skill choices.
	/// Until its table and columns are named it loads no rows.
	/// </summary>
	public class ctlPersonSkill : ctlAxGrid
	{
		/// <summary>
		/// The employee permission governs the person's rows.
		/// </summary>
		public void SetPermission(ReadWriteEnum employeePermission, ReadWriteCreateDeleteEnum companyPermission)
		{
			SetPermission((ReadWriteCreateDeleteEnum) (int) employeePermission);
		}
	}
}
