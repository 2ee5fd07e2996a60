/*
 * Builds a dialog that records one tardy (date, whole minutes late, note) on the shared
 * leave-entry base. ShowDialogForAdd defaults the date to today before ShowEntry runs, and Save
 * inserts the tardy.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;

namespace ApexLeaveCtls
{
	/// <summary>
	/// Records a tardy: the day and how many minutes late.
	/// </summary>
	public class frmTardy : frmLeaveEntry
	{
		public frmTardy()
		{
			Text = "Record Tardiness";
			ctlFields.AddDate("Date", "Date", false);
			// Zero decimals keeps the minutes whole.
			ctlFields.AddNumber("Minutes", "Minutes late", 0);
			ctlFields.AddText("Note", "Note");
		}

		public DialogResult ShowDialogForAdd(IWin32Window owner, SqlConnection connection, RequerySync leaveSync, NullableID personID)
		{
			ctlFields.Set("Date", DateTime.Today);
			return ShowEntry(owner, connection, leaveSync, personID);
		}

		protected override bool Save(SqlConnection openConnection)
		{
			// Convert.ToInt32 accepts whatever boxed numeric type the number field returns, where
			// a direct (int) cast would need an exact int.
			EmployeeLeave.InsertTardy(openConnection, PersonID, (DateTime) ctlFields.Get("Date"), Convert.ToInt32(ctlFields.Get("Minutes")), (string) ctlFields.Get("Note"));
			return true;
		}
	}
}
