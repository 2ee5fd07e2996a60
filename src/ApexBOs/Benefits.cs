using System;
using System.Data;
using System.Data.SqlClient;

namespace ApexBOs
{
	/// <summary>
	/// The company's benefits, the employees' enrolments and COBRA continuation (the benefit
	/// tables of sql/InstantHR.sql).
	/// </summary>
	public class Benefits
	{
		/// <summary>
		/// Adds a benefit; for a tax-deferred retirement plan the costs are percents of pay.
		/// </summary>
		public static int Insert(SqlTransaction transaction, string name, string provider, bool tdrp, decimal employeeCost, decimal employerCost)
		{
			return Data.Insert(transaction, "INSERT INTO Benefits (Name, Provider, TDRP, EmployeeCost, EmployerCost) VALUES (@Name, @Provider, @TDRP, @EmployeeCost, @EmployerCost)",
				"@Name", name, "@Provider", provider, "@TDRP", tdrp, "@EmployeeCost", employeeCost, "@EmployerCost", employerCost);
		}

		/// <summary>
		/// Drops the enrolments and COBRA rows of benefits that no longer exist, so that a new
		/// benefit given a deleted one's ID starts with none.
		/// </summary>
		public static void DeleteRowsOfDeletedBenefits(SqlConnection connection)
		{
			Data.Execute(connection, "DELETE FROM EmployeeBenefits WHERE BenefitID NOT IN (SELECT ID FROM Benefits)");
			Data.Execute(connection, "DELETE FROM EmployeeCOBRABenefits WHERE BenefitID NOT IN (SELECT ID FROM Benefits)");
		}

		/// <summary>
		/// The PersonID and BenefitID of each enrolment.
		/// </summary>
		public static DataTable ListEnrolled(SqlConnection connection)
		{
			return Data.Table(connection, "SELECT PersonID, BenefitID FROM EmployeeBenefits WHERE Enrolled = 1");
		}

		/// <summary>
		/// The employee's COBRA row (QualifyingEvent, EventDate, CoverageBegins, CoverageEnds), or
		/// null when the employee is not enrolled.
		/// </summary>
		public static DataRow SelectCOBRA(SqlConnection connection, int personID)
		{
			DataTable oRows = Data.Table(connection, "SELECT QualifyingEvent, EventDate, CoverageBegins, CoverageEnds FROM EmployeeCOBRA WHERE PersonID = @ID", "@ID", personID);
			return oRows.Rows.Count == 0 ? null : oRows.Rows[0];
		}

		/// <summary>
		/// Enrols the employee in COBRA with these values, or with enrolled false ends it.
		/// </summary>
		public static void UpdateCOBRA(SqlTransaction transaction, int personID, bool enrolled, string qualifyingEvent, DateTime eventDate, DateTime coverageBegins, DateTime coverageEnds)
		{
			Data.Execute(transaction, "DELETE FROM EmployeeCOBRA WHERE PersonID = @ID", "@ID", personID);
			if (enrolled)
			{
				Data.Execute(transaction, "INSERT INTO EmployeeCOBRA (PersonID, QualifyingEvent, EventDate, CoverageBegins, CoverageEnds) VALUES (@ID, @Event, @EventDate, @Begins, @Ends)",
					"@ID", personID, "@Event", qualifyingEvent, "@EventDate", eventDate, "@Begins", coverageBegins, "@Ends", coverageEnds);
			}
		}
	}
}
