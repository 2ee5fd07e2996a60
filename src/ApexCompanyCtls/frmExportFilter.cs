using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Picks the people for an export. On OK, BatchID is the batch that holds them.
	/// </summary>
	public class frmExportFilter : System.Windows.Forms.Form
	{
		private int m_iBatchID;

		public frmExportFilter()
		{
		}

		public int BatchID
		{
			get { return m_iBatchID; }
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, int exportID)
		{
			throw new NotImplementedException();
		}
	}
}
