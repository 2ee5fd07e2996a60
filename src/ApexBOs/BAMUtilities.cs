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
		public static int Batch(SqlConnection connection, int[] personIDs)
		{
			throw new NotImplementedException();
		}

		public static int Batch(SqlConnection connection, NullableID managerID, bool noManager, NullableID positionID, NullableID departmentID, NullableID divisionID, NullableID shiftID, NullableID locationID, TriState activeEmployee)
		{
			throw new NotImplementedException();
		}
	}
}
