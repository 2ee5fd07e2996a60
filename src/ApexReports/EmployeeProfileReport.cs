/*
 * Builds the employee profile report as one five-column text table from the SQL queries of each
 * chosen section. s_rgSections is a flat array of triples: section flag, caption, and an array of
 * queries. Sections turns the flags and captions into items for a picker. Run walks the same
 * triples, runs every query of each selected section with the caller's arguments, and tags each
 * row with its section caption. Text turns dates and decimals into uniform display strings, and
 * Run opens and closes the connection itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBOs;

namespace ApexReports
{
	/// <summary>
	/// The employee profile: the sections chosen of one employee, a row an entry (date, item,
	/// detail, note). The dated lists (communication, compensation) take the period @From-@To.
	/// </summary>
	public class EmployeeProfileReport : ReportBase
	{
		/// <summary>
		/// Each section, its caption and its queries of Date, Item, Detail and Note on @PersonID.
		/// </summary>
		private static readonly object[] s_rgSections =
		{
			EmployeeProfileReportSectionEnum.Communication, "Communication", new string[] { "SELECT Date, Type AS Item, Subject AS Detail, Note FROM EmployeeCommunications WHERE PersonID = @PersonID AND Date BETWEEN @From AND @To ORDER BY Date" },
			EmployeeProfileReportSectionEnum.CompensationHistory, "Compensation History", new string[] { "SELECT e.Date, o.Name AS Item, e.Pay AS Detail, r.Name AS Note FROM EmployeePositions e LEFT JOIN Positions o ON o.ID = e.PositionID LEFT JOIN Periods r ON r.ID = e.PeriodID WHERE e.PersonID = @PersonID AND e.Date BETWEEN @From AND @To ORDER BY e.Date" },
			EmployeeProfileReportSectionEnum.EducationCertification, "Education and Certifications", new string[] {
				"SELECT Graduated AS Date, School AS Item, Degree AS Detail, Major AS Note FROM PersonEducation WHERE PersonID = @PersonID ORDER BY Graduated",
				"SELECT x.Certified AS Date, c.Name AS Item, x.Expires AS Detail, x.Note FROM PersonCertifications x LEFT JOIN Certifications c ON c.ID = x.CertificationID WHERE x.PersonID = @PersonID ORDER BY x.Certified",
				"SELECT Date, Course AS Item, Credits AS Detail, Note FROM PersonContinuingEducation WHERE PersonID = @PersonID ORDER BY Date" },
			EmployeeProfileReportSectionEnum.Immigration, "Immigration", new string[] {
				"SELECT p.RenewI9Status AS Date, 'I-9 status' AS Item, s.Name AS Detail, p.CountryOfCitizenship AS Note FROM People p LEFT JOIN I9Statuses s ON s.ID = p.I9StatusID WHERE p.ID = @PersonID AND (s.ID IS NOT NULL OR p.CountryOfCitizenship <> '')",
				"SELECT VisaExpires AS Date, 'Visa' AS Item, Visa AS Detail, '' AS Note FROM People WHERE ID = @PersonID AND Visa <> ''",
				"SELECT PassportExpires AS Date, 'Passport' AS Item, Passport AS Detail, '' AS Note FROM People WHERE ID = @PersonID AND Passport <> ''" },
			EmployeeProfileReportSectionEnum.Skills, "Skills", new string[] { "SELECT NULL AS Date, s.Name AS Item, '' AS Detail, x.Note FROM PersonSkills x LEFT JOIN Skills s ON s.ID = x.SkillID WHERE x.PersonID = @PersonID ORDER BY s.Name" },
			EmployeeProfileReportSectionEnum.SuccessionPlanning, "Succession Planning", new string[] {
				"SELECT NULL AS Date, 'Succeeded by' AS Item, p.ListAs AS Detail, s.Name AS Note FROM EmployeeSuccessors x INNER JOIN People p ON p.ID = x.SuccessorID LEFT JOIN SuccessionStages s ON s.ID = x.StageID WHERE x.PersonID = @PersonID ORDER BY p.ListAs",
				"SELECT NULL AS Date, 'Succeeds' AS Item, p.ListAs AS Detail, s.Name AS Note FROM EmployeeSuccessors x INNER JOIN People p ON p.ID = x.PersonID LEFT JOIN SuccessionStages s ON s.ID = x.StageID WHERE x.SuccessorID = @PersonID ORDER BY p.ListAs" },
			EmployeeProfileReportSectionEnum.Tests, "Test Results", new string[] { "SELECT x.Date, t.Name AS Item, x.Score AS Detail, x.Note FROM PersonTests x LEFT JOIN Tests t ON t.ID = x.TestID WHERE x.PersonID = @PersonID ORDER BY x.Date" },
			EmployeeProfileReportSectionEnum.Training, "Training", new string[] { "SELECT x.Date, t.Name AS Item, '' AS Detail, x.Note FROM PersonTrainings x LEFT JOIN Trainings t ON t.ID = x.TrainingID WHERE x.PersonID = @PersonID ORDER BY x.Date" },
			EmployeeProfileReportSectionEnum.UnionMembership, "Union Membership", new string[] { "SELECT x.Joined AS Date, u.Name AS Item, '' AS Detail, x.Note FROM PersonUnions x LEFT JOIN Unions u ON u.ID = x.UnionID WHERE x.PersonID = @PersonID ORDER BY x.Joined" },
			EmployeeProfileReportSectionEnum.Checklist, "Exit Checklist", new string[] { "SELECT x.Date, i.Name AS Item, CASE WHEN x.Done = 1 THEN 'Done' ELSE 'Not done' END AS Detail, x.Note FROM EmployeeChecklistExit x LEFT JOIN ChecklistExitItems i ON i.ID = x.ItemID WHERE x.PersonID = @PersonID ORDER BY i.Name" }
		};

		public EmployeeProfileReport(string title) : base(title)
		{
		}

		/// <summary>
		/// The sections, as items whose keys are their bits.
		/// </summary>
		public static ListItem[] Sections()
		{
			// Each section takes three array entries, so the length divided by three is the
			// section count; 30 entries give 10 items.
			ListItem[] rgItems = new ListItem[s_rgSections.Length / 3];
			for (int i = 0; i < rgItems.Length; i++)
			{
				// The flag is cast to int to become the key, so a caller can OR the keys back into
				// an EmployeeProfileReportSectionEnum mask.
				rgItems[i] = new ListItem((int) s_rgSections[3 * i], (string) s_rgSections[3 * i + 1]);
			}
			return rgItems;
		}

		/// <summary>
		/// Fills the report with the sections given; the connection is closed. The Section column
		/// is left out when there is one section.
		/// </summary>
		public void Run(SqlConnection connection, EmployeeProfileReportSectionEnum sections, object[] args)
		{
			// Columns added by name alone are typed as strings, which is why every value passes
			// through Text first.
			DataTable oTable = new DataTable();
			foreach (string tColumn in new string[] { "Section", "Date", "Item", "Detail", "Note" })
			{
				oTable.Columns.Add(tColumn);
			}
			int nSections = 0;
			// The connection must be closed on entry. The finally block closes it again even if a
			// query throws.
			connection.Open();
			try
			{
				for (int i = 0; i < s_rgSections.Length; i += 3)
				{
					// Skips sections whose flag is not in the mask. A mask of zero leaves an empty
					// table that keeps all five columns.
					if ((sections & (EmployeeProfileReportSectionEnum) s_rgSections[i]) == 0)
					{
						continue;
					}
					// Counts the sections selected, not the sections that returned rows.
					nSections++;
					foreach (string tSql in (string[]) s_rgSections[i + 2])
					{
						// Every query gets the same args, so args must carry @PersonID, and also
						// @From and @To for the communication and compensation queries.
						foreach (DataRow oRow in Data.Table(connection, tSql, args).Rows)
						{
							// Sections appear in the order of s_rgSections, not in the order of
							// the mask bits, and rows keep each query's own ORDER BY.
							oTable.Rows.Add(s_rgSections[i + 1], Text(oRow["Date"]), Text(oRow["Item"]), Text(oRow["Detail"]), Text(oRow["Note"]));
						}
					}
				}
			}
			finally
			{
				connection.Close();
			}
			// With only one section, for example Skills alone, every row would carry the same
			// caption.
			if (nSections == 1)
			{
				oTable.Columns.Remove("Section");
			}
			// Hands the finished table to the base Run(DataTable) overload.
			Run(oTable);
		}

		/// <summary>
		/// A DateTime becomes a short date, and a decimal such as 1234.5 becomes "1,234.50".
		/// Anything else goes through Convert.ToString, so DBNull becomes "".
		/// </summary>
		private static string Text(object value)
		{
			if (value is DateTime)
			{
				return ((DateTime) value).ToShortDateString();
			}
			return value is decimal ? ((decimal) value).ToString("N2") : Convert.ToString(value);
		}
	}
}
