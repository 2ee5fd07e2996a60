using System;
using System.Data.SqlClient;

namespace ApexBOs
{
	public class Applicants
	{
		public static ApplicantSelect Select(SqlConnection connection, int personID)
		{
			throw new NotImplementedException();
		}
	}
}
