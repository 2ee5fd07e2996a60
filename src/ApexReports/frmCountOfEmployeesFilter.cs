using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the count of active employees, grouped by the one flag that is true.
	/// </summary>
	public class frmCountOfEmployeesFilter : System.Windows.Forms.Form
	{
		public frmCountOfEmployeesFilter()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, bool byManager, bool byDepartment, bool byDivision, bool byLocation)
		{
			throw new NotImplementedException();
		}
	}
}
