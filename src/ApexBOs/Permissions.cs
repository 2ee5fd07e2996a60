using System;
using System.Data.SqlClient;

namespace ApexBOs
{
	/// <summary>
	/// The current user's rights, from the security group of the login.
	/// </summary>
	public class Permissions
	{
		public static ReadWriteCreateDeleteEnum GetPermissionOnObjectForCurrentUser(SqlConnection connection, PermissionObjectEnum permissionObject)
		{
			throw new NotImplementedException();
		}

		public static ReadWriteEnum GetPermissionOnAttributeForCurrentUser(SqlConnection connection, PermissionAttributeRWEnum attribute, int personID)
		{
			throw new NotImplementedException();
		}

		public static ReadWriteCreateDeleteEnum GetPermissionOnAttributeForCurrentUser(SqlConnection connection, PermissionAttributeRWCDEnum attribute, int personID)
		{
			throw new NotImplementedException();
		}

		public static bool GetPermissionOnAttributeForCurrentUser(SqlConnection connection, PermissionAttributeREnum attribute, int personID)
		{
			throw new NotImplementedException();
		}
	}
}
