/*
 * Builds a dialog for one leave adjustment (leave type, date, signed hours and note) on the shared
 * leave-entry base. ShowDialogForInsert defaults the date to today and hands the connection, leave
 * sync and person to ShowEntry. The overrides then fill the leave-type list, report the balance
 * for the chosen type and date, and insert the adjustment.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;

namespace ApexLeaveCtls
{
	/// <summary>
	/// Adds an adjustment to a person's accumulated leave: hours of a type earned (or, below
	/// zero, taken off) on a date.
	/// </summary>
	public class frmLeaveEarned : frmLeaveEntry
	{
		public frmLeaveEarned()
		{
			Text = "Adjust Accumulated Leave";
			ctlFields.AddCombo("TypeID", "Type of leave");
			ctlFields.AddDate("Date", "Date", false);
			// The floor of -100000 lets the hours go negative, so one entry can either add leave
			// or take it off.
			ctlFields.AddNumber("Hours", "Hours", 2).Minimum = -100000;
			ctlFields.AddText("Note", "Note");
		}

		public DialogResult ShowDialogForInsert(IWin32Window owner, Global global, NullableID personID)
		{
			ctlFields.Set("Date", DateTime.Today);
			return ShowEntry(owner, global.Connection, global.Syncs.LeaveSync, personID);
		}

		protected override void LoadFields(SqlConnection openConnection)
		{
			ctlFields.Fill("TypeID", Lookups.List(openConnection, "LeaveTypes"), false);
		}

		protected override string Available(SqlConnection openConnection)
		{
			// The balance is read for whatever type and date the fields hold at the time of the
			// call, and is shown with up to two decimals, e.g. 12.5 hours.
			return "Balance before the adjustment: " + EmployeeLeave.Available(openConnection, PersonID, (int) ctlFields.Get("TypeID"), (DateTime) ctlFields.Get("Date")).ToString("0.##") + " hours.";
		}

		protected override bool Save(SqlConnection openConnection)
		{
			// Hours are read back as a decimal and the type as an int; returning true reports
			// success to the base form.
			EmployeeLeave.InsertEarned(openConnection, PersonID, (int) ctlFields.Get("TypeID"), (DateTime) ctlFields.Get("Date"), (decimal) ctlFields.Get("Hours"), (string) ctlFields.Get("Note"));
			return true;
		}
	}
}
