using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexHRClasses;

namespace ApexReports
{
	/// <summary>
	/// Filter for the timecard detail of one employee. A person window also passes its timecard period.
	/// </summary>
	public class frmFilterEmployeePeriodTimecard : System.Windows.Forms.Form
	{
		public frmFilterEmployeePeriodTimecard()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, NullableID personID)
		{
			throw new NotImplementedException();
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, NullableID personID, PeriodOptionEnum period)
		{
			throw new NotImplementedException();
		}
	}
}
