using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;

namespace ApexLeaveCtls
{
	/// <summary>
	/// Adds an adjustment to a person's accumulated leave.
	/// </summary>
	public class frmLeaveEarned : System.Windows.Forms.Form
	{
		public frmLeaveEarned()
		{
		}

		public DialogResult ShowDialogForInsert(IWin32Window owner, Global global, NullableID personID)
		{
			throw new NotImplementedException();
		}
	}
}
