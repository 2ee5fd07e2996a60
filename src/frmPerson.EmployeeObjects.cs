/*
 * Reads the current user's permissions for one person's record, then loads only the record parts
 * those permissions allow. The constructor does all the work in a fixed order: every permission is
 * looked up first, because five of them decide which of the Org, Account, Review, Termination and
 * Pay parts are loaded. A part the user may not see is never read and stays null. Anything that
 * uses the parts must therefore check for null.
 */
using System.Data.SqlClient;
using ApexBOs;

namespace InstantHR
{
	public partial class frmPerson : System.Windows.Forms.Form
	{
		private partial class EmployeeObjects
		{
			/// <summary>
			/// The constructor takes the caller's connection and the person's ID, and every lookup
			/// and load runs on that connection.
			/// </summary>
			public EmployeeObjects( SqlConnection openConnection,
				int personID )
			{
				this.EmployeeLeaveDetailPermission = Permissions.GetPermissionOnAttributeForCurrentUser(
					openConnection,
					PermissionAttributeRWCDEnum.EmployeeLeaveDetail,
					personID );
				this.EmployeeLeaveSummaryPermission = Permissions.GetPermissionOnAttributeForCurrentUser(
					openConnection,
					PermissionAttributeREnum.EmployeeLeaveSummary,
					personID );

				COBRAPermission = Permissions.GetPermissionOnAttributeForCurrentUser(
					openConnection,
					PermissionAttributeRWEnum.COBRA,
					personID );
				OrgPermission = Permissions.GetPermissionOnAttributeForCurrentUser(
					openConnection,
					PermissionAttributeRWEnum.OrgInfo,
					personID );
				PayPermission = Permissions.GetPermissionOnAttributeForCurrentUser(
					openConnection,
					PermissionAttributeRWEnum.PayInfo,
					personID );
				AccountPermission = Permissions.GetPermissionOnAttributeForCurrentUser(
					openConnection,
					PermissionAttributeRWEnum.EmployeeAccountInfo,
					personID );
				ReviewPermission = Permissions.GetPermissionOnAttributeForCurrentUser(
					openConnection,
					PermissionAttributeRWEnum.ReviewInfo,
					personID );
				TerminationPermission = Permissions.GetPermissionOnAttributeForCurrentUser(
					openConnection,
					PermissionAttributeRWEnum.Termination,
					personID );
				// Equipment and ExitChecklistCompany are asked for as object permissions without
				// personID, so they do not depend on which person is shown.
				EquipmentPermission = Permissions.GetPermissionOnObjectForCurrentUser(
					openConnection,
					PermissionObjectEnum.Equipment );
				ReviewsPermission = Permissions.GetPermissionOnAttributeForCurrentUser(
					openConnection,
					PermissionAttributeRWCDEnum.EmployeeReviews,
					personID );
				SucceedsPermission = Permissions.GetPermissionOnAttributeForCurrentUser(
					openConnection,
					PermissionAttributeRWCDEnum.EmployeeSuccession,
					personID );
				SucceededByPermission = Permissions.GetPermissionOnAttributeForCurrentUser(
					openConnection,
					PermissionAttributeRWCDEnum.EmployeeSucceededBy,
					personID );
				StatusPermission = Permissions.GetPermissionOnAttributeForCurrentUser(
					openConnection,
					PermissionAttributeRWCDEnum.EmployeeStatus,
					personID );
				PositionsPermission = Permissions.GetPermissionOnAttributeForCurrentUser(
					openConnection,
					PermissionAttributeRWCDEnum.Positions,
					personID );
				CompensationPermission = Permissions.GetPermissionOnAttributeForCurrentUser(
					openConnection,
					PermissionAttributeRWCDEnum.Compensation,
					personID );
				TimecardPermission = Permissions.GetPermissionOnAttributeForCurrentUser(
					openConnection,
					PermissionAttributeRWCDEnum.Timecard,
					personID );
				EmergencyContactPermission = Permissions.GetPermissionOnAttributeForCurrentUser(
					openConnection,
					PermissionAttributeRWCDEnum.EmergencyContact,
					personID );
				ExitChecklistEmployeePermission = Permissions.GetPermissionOnAttributeForCurrentUser(
					openConnection,
					PermissionAttributeRWEnum.ExitChecklistEmployee,
					personID );
				ExitChecklistCompanyPermission = Permissions.GetPermissionOnObjectForCurrentUser(
					openConnection,
					PermissionObjectEnum.ExitChecklistCompany );
				CommunicationPermission = Permissions.GetPermissionOnAttributeForCurrentUser(
					openConnection,
					PermissionAttributeRWCDEnum.EmployeeCommunication,
					personID );

				// Any level above None, whether read only or read and write, loads the part. For
				// example, if ReviewPermission is None while OrgPermission is not, Org is loaded
				// and Review stays null.
				if(this.OrgPermission != ReadWriteEnum.None)
				{
					this.Org = Employees.SelectOrg(openConnection, personID);
				}
				if(this.AccountPermission != ReadWriteEnum.None)
				{
					this.Account = Employees.SelectAccount(openConnection, personID);
				}
				if(this.ReviewPermission != ReadWriteEnum.None)
				{
					this.Review = Employees.SelectReview(openConnection, personID);
				}
				if(this.TerminationPermission != ReadWriteEnum.None)
				{
					this.Termination = Employees.SelectTermination(openConnection, personID);
				}
				if(this.PayPermission != ReadWriteEnum.None)
				{
					this.Pay = Employees.SelectPayStep(openConnection, personID);
				}
			}

			/// <summary>
			/// These stay null unless their permission allowed the load above, so null means either
			/// not permitted or not loaded.
			/// </summary>
			public EmployeeOrgSelect Org = null;
			public EmployeeAccount Account = null;
			public EmployeeReviewInfoSelect Review = null;
			public EmployeePayStepSelect Pay = null;
			public EmployeeTermination Termination = null;
		}
	}
}
