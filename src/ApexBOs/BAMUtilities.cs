using System;
using System.Data.SqlClient;
using ApexBaseClasses;

namespace ApexBOs
{
	/// <summary>
	/// Batches: a numbered set of person IDs that a report or grid then reads.
	/// </summary>
	public class BAMUtilities
	{
		/// <summary>
		/// A batch of the people given.
		/// </summary>
		public static int Batch(SqlConnection connection, int[] personIDs)
		{
			int iBatchID = NewBatch(connection);
			foreach (int nPersonID in personIDs)
			{
				Data.Execute(connection, "INSERT INTO BatchPeople (BatchID, PersonID) VALUES (@BatchID, @PersonID)", "@BatchID", iBatchID, "@PersonID", nPersonID);
			}
			return iBatchID;
		}

		/// <summary>
		/// A batch of the employees that every criterion given matches; a null criterion matches
		/// all. positionID is not applied.
		/// </summary>
		public static int Batch(SqlConnection connection, NullableID managerID, bool noManager, NullableID positionID, NullableID departmentID, NullableID divisionID, NullableID shiftID, NullableID locationID, TriState activeEmployee)
		{
			int iBatchID = NewBatch(connection);
			Data.Execute(connection, "INSERT INTO BatchPeople (BatchID, PersonID) SELECT @BatchID, ID FROM People WHERE (RoleMask & 1) <> 0" +
				" AND (@ManagerID IS NULL OR ManagerID = @ManagerID) AND (@NoManager = 0 OR ManagerID IS NULL)" +
				" AND (@DepartmentID IS NULL OR DepartmentID = @DepartmentID) AND (@DivisionID IS NULL OR DivisionID = @DivisionID)" +
				" AND (@ShiftID IS NULL OR ShiftID = @ShiftID) AND (@LocationID IS NULL OR LocationID = @LocationID)" +
				" AND (@Active IS NULL OR ActiveEmployee = @Active)",
				"@BatchID", iBatchID, "@ManagerID", managerID, "@NoManager", noManager,
				"@DepartmentID", departmentID, "@DivisionID", divisionID, "@ShiftID", shiftID,
				"@LocationID", locationID, "@Active", activeEmployee.IsNull ? null : (object) activeEmployee.Value);
			return iBatchID;
		}

		private static int NewBatch(SqlConnection connection)
		{
			return Data.Insert(connection, "INSERT INTO Batches (Created) VALUES (@Now)", "@Now", DateTime.Now);
		}
	}
}
