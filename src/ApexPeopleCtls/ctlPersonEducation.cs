using System;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's degrees (Degrees, Certifications & Continuing Ed tab).
	/// Until its table and columns are named it loads no rows.
	/// </summary>
	public class ctlPersonEducation : ctlAxGrid
	{
	}
}
