using System.Data.SqlClient;

namespace ApexBOs
{
	/// <summary>
	/// A tabular report over people picked one by one.
	/// </summary>
	public class ReportTemplateAdvanced : ReportTemplate
	{
		public int[] PersonIDs = new int[0];

		public override int Batch(SqlConnection connection)
		{
			return BAMUtilities.Batch(connection, PersonIDs);
		}
	}
}
