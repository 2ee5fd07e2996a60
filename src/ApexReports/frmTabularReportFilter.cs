using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filters and runs a tabular report template, and saves or deletes templates. Saved says
	/// whether the templates changed, so the caller rebuilds its menu.
	/// </summary>
	public class frmTabularReportFilter : System.Windows.Forms.Form
	{
		private bool m_fSaved;
		private AdvancedFilter m_oAdvancedFilter = new AdvancedFilter();

		public frmTabularReportFilter()
		{
		}

		public bool Saved
		{
			get { return m_fSaved; }
		}

		public AdvancedFilter GetAdvancedFilter
		{
			get { return m_oAdvancedFilter; }
		}

		/// <summary>
		/// Opens on a saved template.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, Form mainForm, SqlConnection connection, int templateID, bool fromGrid)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Opens on a new template.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, Form mainForm, SqlConnection connection, bool fromGrid)
		{
			throw new NotImplementedException();
		}
	}
}
