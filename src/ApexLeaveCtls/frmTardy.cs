using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexLeaveCtls
{
	/// <summary>
	/// Records a tardy.
	/// </summary>
	public class frmTardy : System.Windows.Forms.Form
	{
		public frmTardy()
		{
		}

		public DialogResult ShowDialogForAdd(IWin32Window owner, SqlConnection connection, RequerySync leaveSync, NullableID personID)
		{
			throw new NotImplementedException();
		}
	}
}
