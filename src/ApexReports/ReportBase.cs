namespace ApexReports
{
	/// <summary>
	/// The base of every report the program shows in frmReportViewer.
	/// </summary>
	public abstract class ReportBase : DataDynamics.ActiveReports.ActiveReport
	{
		protected ReportBase()
		{
		}
	}
}
