using System;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's previous employers (Previous Employers tab).
	/// Until its table and columns are named it loads no rows.
	/// </summary>
	public class ctlEmployers : ctlAxGrid
	{
	}
}
