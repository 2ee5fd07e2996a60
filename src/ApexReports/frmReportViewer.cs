using System;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Shows a finished report, modeless.
	/// </summary>
	public class frmReportViewer : System.Windows.Forms.Form
	{
		public frmReportViewer()
		{
		}

		public void Show(Form owner, ReportBase report)
		{
			throw new NotImplementedException();
		}
	}
}
