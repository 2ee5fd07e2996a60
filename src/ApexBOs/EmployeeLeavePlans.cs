using System;
using System.Data.SqlClient;

namespace ApexBOs
{
	public class EmployeeLeavePlans
	{
		/// <summary>
		/// How many leave accrual plans the employee is in.
		/// </summary>
		public static int Count(SqlConnection connection, int personID)
		{
			return Convert.ToInt32(Data.Scalar(connection, "SELECT COUNT(*) FROM EmployeeLeavePlans WHERE PersonID = @ID", "@ID", personID));
		}

		/// <summary>
		/// The IDs of the plans the employee is in.
		/// </summary>
		public static int[] List(SqlConnection connection, int personID)
		{
			return Array.ConvertAll(Data.Strings(connection, "SELECT PlanID FROM EmployeeLeavePlans WHERE PersonID = @ID", "@ID", personID), new Converter<string, int>(int.Parse));
		}

		/// <summary>
		/// Puts the employee in exactly these plans.
		/// </summary>
		public static void Save(SqlTransaction transaction, int personID, int[] planIDs)
		{
			Data.Execute(transaction, "DELETE FROM EmployeeLeavePlans WHERE PersonID = @ID", "@ID", personID);
			foreach (int nPlanID in planIDs)
			{
				Data.Execute(transaction, "INSERT INTO EmployeeLeavePlans (PersonID, PlanID) VALUES (@ID, @PlanID)", "@ID", personID, "@PlanID", nPlanID);
			}
		}

		/// <summary>
		/// The IDs of the employees in the plan.
		/// </summary>
		public static int[] ListMembers(SqlConnection connection, int planID)
		{
			return Array.ConvertAll(Data.Strings(connection, "SELECT PersonID FROM EmployeeLeavePlans WHERE PlanID = @ID", "@ID", planID), new Converter<string, int>(int.Parse));
		}

		/// <summary>
		/// Puts exactly these employees in the plan.
		/// </summary>
		public static void SaveMembers(SqlTransaction transaction, int planID, int[] personIDs)
		{
			Data.Execute(transaction, "DELETE FROM EmployeeLeavePlans WHERE PlanID = @ID", "@ID", planID);
			foreach (int nPersonID in personIDs)
			{
				Data.Execute(transaction, "INSERT INTO EmployeeLeavePlans (PersonID, PlanID) VALUES (@PersonID, @ID)", "@ID", planID, "@PersonID", nPersonID);
			}
		}
	}
}
