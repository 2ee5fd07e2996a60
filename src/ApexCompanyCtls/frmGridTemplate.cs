using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBOs;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Picks the columns and people of the people grid. Template is null when nothing was chosen.
	/// </summary>
	public class frmGridTemplate : System.Windows.Forms.Form
	{
		private ReportTemplate m_oTemplate;

		public frmGridTemplate()
		{
		}

		public ReportTemplate Template
		{
			get { return m_oTemplate; }
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
