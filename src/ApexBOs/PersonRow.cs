using System.Data.SqlTypes;
using ApexBaseClasses;

namespace ApexBOs
{
	/// <summary>
	/// One person as a people-grid row: the person's parts (null where the person has none or
	/// the user may not see them) and the user's rights on each.
	/// </summary>
	public class PersonRow
	{
		public int PersonID;
		public string ListAs = "";
		public CommonRules.RoleMaskEnum RoleMask;
		public CommonRules.WorkPermissionMaskEnum WorkPermissionMask;
		public CommonRules.HomePermissionMaskEnum HomePermissionMask;
		public CommonRules.PersonalPermissionMaskEnum PersonalPermissionMask;
		public CommonRules.OrgPermissionMaskEnum OrgPermissionMask;
		public CommonRules.ReviewPermissionMaskEnum ReviewPermissionMask;
		public CommonRules.CompensationPermissionMaskEnum CompensationPermissionMask;
		public CommonRules.SuccessorPermissionMaskEnum SuccessorPermissionMask;
		public CommonRules.SuccessorPermissionMaskEnum SucceedsPermissionMask;
		public CommonRules.ApplicantPermissionMaskEnum ApplicantPermissionMask;
		public PersonSelect Work;
		public PersonHome Home;
		public PersonExtendedSelect PersonalExt;
		public EmployeeOrgSelect Org;
		public PersonRowReview Review;
		public ApplicantSelect Applicant;
		public NullableDecimal Compensation = new NullableDecimal();
		public SqlString SuccessorNames = new SqlString("");
		public SqlString SuccessorInitials = new SqlString("");
		public SqlString SucceedsNames = new SqlString("");
		public SqlString SucceedsInitials = new SqlString("");
	}
}
