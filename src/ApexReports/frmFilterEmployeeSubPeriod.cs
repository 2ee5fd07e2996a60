using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexReports
{
	/// <summary>
	/// One section of the employee profile, for one employee over a period.
	/// </summary>
	public class frmFilterEmployeeSubPeriod : System.Windows.Forms.Form
	{
		public frmFilterEmployeeSubPeriod()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, NullableID personID, EmployeeProfileReportSectionEnum sectionMask, string caption)
		{
			throw new NotImplementedException();
		}
	}
}
