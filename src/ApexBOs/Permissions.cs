using System;
using System.Data.SqlClient;

namespace ApexBOs
{
	/// <summary>
	/// The current user's rights: those its login's security group holds on an object or a
	/// person's attribute. A login in no group has every right.
	/// </summary>
	public class Permissions
	{
		public static ReadWriteCreateDeleteEnum GetPermissionOnObjectForCurrentUser(SqlConnection connection, PermissionObjectEnum permissionObject)
		{
			return (ReadWriteCreateDeleteEnum) GetRights(connection, (int) permissionObject);
		}

		public static ReadWriteEnum GetPermissionOnAttributeForCurrentUser(SqlConnection connection, PermissionAttributeRWEnum attribute, int personID)
		{
			return (ReadWriteEnum) (GetRights(connection, (int) attribute) & (int) ReadWriteEnum.ReadWrite);
		}

		public static ReadWriteCreateDeleteEnum GetPermissionOnAttributeForCurrentUser(SqlConnection connection, PermissionAttributeRWCDEnum attribute, int personID)
		{
			return (ReadWriteCreateDeleteEnum) GetRights(connection, (int) attribute);
		}

		public static bool GetPermissionOnAttributeForCurrentUser(SqlConnection connection, PermissionAttributeREnum attribute, int personID)
		{
			return (GetRights(connection, (int) attribute) & (int) ReadWriteEnum.Read) != 0;
		}

		/// <summary>
		/// The rights bits of the current login on one object or attribute.
		/// </summary>
		private static int GetRights(SqlConnection connection, int objectID)
		{
			object oGroupID = Data.Scalar(connection, "SELECT GroupID FROM Logins WHERE Login = SUSER_SNAME() AND GroupID IS NOT NULL");
			if (oGroupID == null)
			{
				return (int) ReadWriteCreateDeleteEnum.All;
			}
			object oRights = Data.Scalar(connection, "SELECT Rights FROM SecurityGroupPermissions WHERE GroupID = @GroupID AND ObjectID = @ObjectID", "@GroupID", oGroupID, "@ObjectID", objectID);
			return oRights == null ? 0 : Convert.ToInt32(oRights);
		}
	}
}
