using System;
using System.Data.SqlClient;

namespace ApexReports
{
	/// <summary>
	/// The list of benefits. Run is given the connection closed.
	/// </summary>
	public class BenefitList : ReportBase
	{
		public BenefitList()
		{
		}

		public void Run(SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
