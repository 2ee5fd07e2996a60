using System;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's certifications (Degrees, Certifications & Continuing Ed tab).
	/// Until its table and columns are named it loads no rows.
	/// </summary>
	public class ctlPersonCertification : ctlAxGrid
	{
		public void Init(SqlConnection connection, RequerySync certificationSync)
		{
			Init(connection);
		}
	}
}
