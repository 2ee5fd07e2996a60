using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexReports
{
	/// <summary>
	/// Filter for the FMLA history of one employee.
	/// </summary>
	public class frmFilterEmployeeFMLA : System.Windows.Forms.Form
	{
		public frmFilterEmployeeFMLA()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, NullableID personID)
		{
			throw new NotImplementedException();
		}
	}
}
