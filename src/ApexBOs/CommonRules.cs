/*
 * Groups the permission flag enums: a role mask of history and applicant bits, and per-group masks
 * where Read and Write combine, for example to 3, with a history or access bit of 4.
 */
using System;

namespace ApexBOs
{
	/// <summary>
	/// The permission masks a people-grid row carries, one for each group of fields.
	/// </summary>
	public class CommonRules
	{
		[Flags]
		public enum RoleMaskEnum
		{
			None = 0,
			PersonalHistoryAccess = 1,
			OrgHistoryAccess = 2,
			ReviewHistoryAccess = 4,
			CompensationHistoryAccess = 8,
			SuccessionHistoryAccess = 16,
			ApplicantAccess = 32
		}

		[Flags]
		public enum WorkPermissionMaskEnum
		{
			None = 0,
			Read = 1,
			Write = 2
		}

		[Flags]
		public enum HomePermissionMaskEnum
		{
			None = 0,
			Read = 1,
			Write = 2
		}

		[Flags]
		public enum PersonalPermissionMaskEnum
		{
			None = 0,
			Read = 1,
			Write = 2,
			PersonalHistoryAccess = 4
		}

		[Flags]
		public enum OrgPermissionMaskEnum
		{
			None = 0,
			Read = 1,
			Write = 2,
			OrgHistoryAccess = 4
		}

		[Flags]
		public enum ReviewPermissionMaskEnum
		{
			None = 0,
			Read = 1,
			Write = 2,
			ReviewHistoryAccess = 4
		}

		[Flags]
		public enum CompensationPermissionMaskEnum
		{
			None = 0,
			Read = 1,
			Write = 2,
			CompensationHistoryAccess = 4
		}

		[Flags]
		public enum SuccessorPermissionMaskEnum
		{
			None = 0,
			Read = 1,
			Write = 2,
			SuccessionHistoryAccess = 4
		}

		[Flags]
		public enum ApplicantPermissionMaskEnum
		{
			None = 0,
			Read = 1,
			Write = 2,
			ApplicantAccess = 4
		}
	}
}
