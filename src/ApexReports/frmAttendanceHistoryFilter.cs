using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexHRClasses;

namespace ApexReports
{
	/// <summary>
	/// Filter for the attendance history of one employee. A person window also passes the leave type
	/// and whether earned leave is shown.
	/// </summary>
	public class frmAttendanceHistoryFilter : System.Windows.Forms.Form
	{
		public frmAttendanceHistoryFilter()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, PeriodOptionEnum period, NullableID personID)
		{
			throw new NotImplementedException();
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, PeriodOptionEnum period, NullableID personID, NullableID typeID, bool showEarned)
		{
			throw new NotImplementedException();
		}
	}
}
