using System;
using System.Data.SqlClient;

namespace ApexBOs
{
	public class Applicants
	{
		/// <summary>
		/// A person's applicant record: the schema keeps no recruitment details, so it says only
		/// whether the person is an applicant (RoleMask 2), the rest empty.
		/// </summary>
		public static ApplicantSelect Select(SqlConnection connection, int personID)
		{
			ApplicantSelect oApplicant = new ApplicantSelect();
			oApplicant.ActiveApplicant = (Convert.ToInt32(Data.Scalar(connection, "SELECT RoleMask FROM People WHERE ID = @ID", "@ID", personID)) & (int) PersonRoleEnum.Applicant) != 0;
			return oApplicant;
		}
	}
}
