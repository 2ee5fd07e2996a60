using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;

namespace ApexLeaveCtls
{
	/// <summary>
	/// Schedules paid leave for a person and shows the leave available.
	/// </summary>
	public class frmLeavePreAdd : System.Windows.Forms.Form
	{
		public frmLeavePreAdd()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, Global global, NullableID personID, DateTime start, DateTime stop)
		{
			throw new NotImplementedException();
		}
	}
}
