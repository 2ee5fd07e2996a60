using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexLeaveCtls
{
	/// <summary>
	/// Edits the leave accrual plans.
	/// </summary>
	public class frmLeavePlans : System.Windows.Forms.Form
	{
		public frmLeavePlans()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, RequerySync leaveSync, RequerySync leavePlanSync)
		{
			throw new NotImplementedException();
		}
	}
}
