namespace ApexBOs
{
	/// <summary>
	/// A tabular report over people picked one by one.
	/// </summary>
	public class ReportTemplateAdvanced : ReportTemplate
	{
		public int[] PersonIDs = new int[0];
	}
}
