using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using ApexBaseClasses;

namespace ApexBOs
{
	/// <summary>
	/// Reads People rows as people-grid rows, with the current user's rights on each part.
	/// Compensation, succession, review rating and applicant parts are not read: they stay empty.
	/// </summary>
	public class PersonRows
	{
		/// <summary>
		/// The People rows of batch @BatchID, by name.
		/// </summary>
		public const string InBatch = "SELECT * FROM People WHERE ID IN (SELECT PersonID FROM BatchPeople WHERE BatchID = @BatchID) ORDER BY ListAs";

		public static PersonRow[] List(SqlConnection connection, string sql, params object[] args)
		{
			int iWork = (int) Permissions.GetPermissionOnAttributeForCurrentUser(connection, PermissionAttributeRWEnum.WorkContact, 0);
			int iHome = (int) Permissions.GetPermissionOnAttributeForCurrentUser(connection, PermissionAttributeRWEnum.HomeContact, 0);
			int iPersonal = WithHistory((int) Permissions.GetPermissionOnAttributeForCurrentUser(connection, PermissionAttributeRWEnum.PersonX_Personal, 0));
			int iOrg = WithHistory((int) Permissions.GetPermissionOnAttributeForCurrentUser(connection, PermissionAttributeRWEnum.OrgInfo, 0));
			int iReview = WithHistory((int) Permissions.GetPermissionOnAttributeForCurrentUser(connection, PermissionAttributeRWEnum.ReviewInfo, 0));
			int iCompensation = WithHistory((int) Permissions.GetPermissionOnAttributeForCurrentUser(connection, PermissionAttributeRWCDEnum.Compensation, 0));
			int iSuccessor = WithHistory((int) Permissions.GetPermissionOnAttributeForCurrentUser(connection, PermissionAttributeRWCDEnum.EmployeeSuccession, 0));
			int iSucceeds = WithHistory((int) Permissions.GetPermissionOnAttributeForCurrentUser(connection, PermissionAttributeRWCDEnum.EmployeeSucceededBy, 0));
			ArrayList rgRows = new ArrayList();
			foreach (DataRow oData in Data.Table(connection, sql, args).Rows)
			{
				PersonRow oRow = new PersonRow();
				oRow.PersonID = Convert.ToInt32(oData["ID"]);
				oRow.ListAs = Convert.ToString(oData["ListAs"]);
				// Personal details apply to everyone; the organization, review, pay and succession
				// ones to employees, the applicant ones to applicants.
				PersonRoleEnum eRoles = (PersonRoleEnum) Convert.ToInt32(oData["RoleMask"]);
				oRow.RoleMask = CommonRules.RoleMaskEnum.PersonalHistoryAccess;
				if ((eRoles & PersonRoleEnum.Employee) != 0)
				{
					oRow.RoleMask |= CommonRules.RoleMaskEnum.OrgHistoryAccess | CommonRules.RoleMaskEnum.ReviewHistoryAccess | CommonRules.RoleMaskEnum.CompensationHistoryAccess | CommonRules.RoleMaskEnum.SuccessionHistoryAccess;
				}
				if ((eRoles & PersonRoleEnum.Applicant) != 0)
				{
					oRow.RoleMask |= CommonRules.RoleMaskEnum.ApplicantAccess;
				}
				oRow.WorkPermissionMask = (CommonRules.WorkPermissionMaskEnum) iWork;
				oRow.HomePermissionMask = (CommonRules.HomePermissionMaskEnum) iHome;
				oRow.PersonalPermissionMask = (CommonRules.PersonalPermissionMaskEnum) iPersonal;
				oRow.OrgPermissionMask = (CommonRules.OrgPermissionMaskEnum) iOrg;
				oRow.ReviewPermissionMask = (CommonRules.ReviewPermissionMaskEnum) iReview;
				oRow.CompensationPermissionMask = (CommonRules.CompensationPermissionMaskEnum) iCompensation;
				oRow.SuccessorPermissionMask = (CommonRules.SuccessorPermissionMaskEnum) iSuccessor;
				oRow.SucceedsPermissionMask = (CommonRules.SuccessorPermissionMaskEnum) iSucceeds;
				oRow.Work = (PersonSelect) PeopleFields.Fill(new PersonSelect(), oData);
				oRow.Home = (PersonHome) PeopleFields.Fill(new PersonHome(), oData);
				oRow.PersonalExt = (PersonExtendedSelect) PeopleFields.Fill(new PersonExtendedSelect(), oData);
				oRow.Org = (EmployeeOrgSelect) PeopleFields.Fill(new EmployeeOrgSelect(), oData);
				if (!(oData["NextPerformanceReview"] is DBNull))
				{
					oRow.Review = new PersonRowReview();
					oRow.Review.NextPerformanceReview = new NullableDate(false, Convert.ToDateTime(oData["NextPerformanceReview"]));
				}
				rgRows.Add(oRow);
			}
			return (PersonRow[]) rgRows.ToArray(typeof(PersonRow));
		}

		/// <summary>
		/// The People column of a field: the field's name, but for these four. The field is code,
		/// never a user's text.
		/// </summary>
		public static string Column(PeopleFieldEnum field)
		{
			switch (field)
			{
				case PeopleFieldEnum.WorkXtn:
					return "Extension";
				case PeopleFieldEnum.MaritalStatus:
					return "MaritalStatusID";
				case PeopleFieldEnum.I9Status:
					return "I9StatusID";
				case PeopleFieldEnum.NextEvaluation:
					return "NextPerformanceReview";
				default:
					return field.ToString();
			}
		}

		/// <summary>
		/// Read and write rights, with the history bit (4) of the grid's masks where Read is given.
		/// </summary>
		private static int WithHistory(int rights)
		{
			rights &= (int) ReadWriteEnum.ReadWrite;
			return (rights & (int) ReadWriteEnum.Read) != 0 ? rights | 4 : rights;
		}
	}
}
