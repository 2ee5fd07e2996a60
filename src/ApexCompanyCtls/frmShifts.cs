using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Edits the shifts.
	/// </summary>
	public class frmShifts : System.Windows.Forms.Form
	{
		public frmShifts()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, RequerySync shiftsSync)
		{
			throw new NotImplementedException();
		}
	}
}
