// ActiveReports stand-in: DataDynamics.ActiveReports is a commercial report designer and
// renderer that no registry serves. This is a plain base class with only the members the
// program's report classes use; ApexReports.frmReportViewer shows a report's title and rows.
namespace DataDynamics.ActiveReports
{
	/// <summary>
	/// A report: a title and the data it lists.
	/// </summary>
	public class ActiveReport
	{
		private object m_oDataSource;
		private string m_tTitle = "";

		public ActiveReport()
		{
		}

		/// <summary>
		/// The rows the report lists, usually a DataTable.
		/// </summary>
		public object DataSource
		{
			get { return m_oDataSource; }
			set { m_oDataSource = value; }
		}

		public string Title
		{
			get { return m_tTitle; }
			set { m_tTitle = value; }
		}
	}
}
