using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexRecruitmentCtls
{
	/// <summary>
	/// Edits the OSHA injury result choices.
	/// </summary>
	public class frmInjuryResults : System.Windows.Forms.Form
	{
		public frmInjuryResults()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
