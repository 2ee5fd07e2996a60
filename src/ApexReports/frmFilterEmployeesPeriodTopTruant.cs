using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the most truant employees.
	/// </summary>
	public class frmFilterEmployeesPeriodTopTruant : System.Windows.Forms.Form
	{
		public frmFilterEmployeesPeriodTopTruant()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
