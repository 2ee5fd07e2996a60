using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexRecruitmentCtls
{
	/// <summary>
	/// Edits the OSHA injury type choices.
	/// </summary>
	public class frmInjuryTypes : System.Windows.Forms.Form
	{
		public frmInjuryTypes()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
