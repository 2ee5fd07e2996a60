using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexLeaveCtls
{
	/// <summary>
	/// Edits the FMLA qualifying events.
	/// </summary>
	public class frmQualifyingEvents : System.Windows.Forms.Form
	{
		public frmQualifyingEvents()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
