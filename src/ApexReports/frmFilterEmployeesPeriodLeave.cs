using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the list of scheduled leave.
	/// </summary>
	public class frmFilterEmployeesPeriodLeave : System.Windows.Forms.Form
	{
		public frmFilterEmployeesPeriodLeave()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
