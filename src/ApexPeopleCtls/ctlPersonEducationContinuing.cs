using System;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's continuing education (Degrees, Certifications & Continuing Ed tab).
	/// Until its table and columns are named it loads no rows.
	/// </summary>
	public class ctlPersonEducationContinuing : ctlAxGrid
	{
	}
}
