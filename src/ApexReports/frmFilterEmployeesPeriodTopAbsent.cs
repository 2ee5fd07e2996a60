using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the most absent employees.
	/// </summary>
	public class frmFilterEmployeesPeriodTopAbsent : System.Windows.Forms.Form
	{
		public frmFilterEmployeesPeriodTopAbsent()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
