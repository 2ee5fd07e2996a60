using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;

namespace ApexActivitiesCtls
{
	/// <summary>
	/// Filter for the tasks and reminders report.
	/// </summary>
	public class frmTaskFilter : System.Windows.Forms.Form
	{
		public frmTaskFilter()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, Form mainForm, SqlConnection connection, TaskFilterStatusEnum status, NullableID taskTypeID, bool enableAssignedBy)
		{
			throw new NotImplementedException();
		}
	}
}
