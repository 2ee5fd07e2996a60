/*
 * Adds a qualifying-event combo and day fields to the inherited leave-entry form, and supplies the
 * FMLA parts: the event list, the text of hours available and the save. Hours used are counted for
 * the calendar year of the Start field only. A request that starts in one year and ends in the
 * next is therefore checked against the first year's total.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;

namespace ApexLeaveCtls
{
	/// <summary>
	/// Schedules FMLA for a person and shows the FMLA available: the year's entitlement less the
	/// hours already taken in the year of the first day.
	/// </summary>
	public class frmFMLAAdd : frmLeaveEntry
	{
		public frmFMLAAdd()
		{
			Text = "Schedule / Check Available FMLA";
			ctlFields.AddCombo("EventID", "Qualifying event");
			AddDays();
		}

		public DialogResult ShowDialog(IWin32Window owner, Global global, NullableID personID)
		{
			SetDays(DateTime.Today, DateTime.Today);
			return ShowEntry(owner, global.Connection, global.Syncs.LeaveSync, personID);
		}

		protected override void LoadFields(SqlConnection openConnection)
		{
			ctlFields.Fill("EventID", Lookups.List(openConnection, "QualifyingEvents"), false);
		}

		private decimal Used(SqlConnection openConnection)
		{
			return EmployeeLeave.FMLAUsed(openConnection, PersonID, ((DateTime) ctlFields.Get("Start")).Year);
		}

		protected override string Available(SqlConnection openConnection)
		{
			decimal nUsed = Used(openConnection);
			// The left figure is FMLAHoursPerYear less the hours used, not less the hours asked;
			// the 0.## format drops trailing zeros, so 12.50 shows as 12.5.
			return "FMLA in " + ((DateTime) ctlFields.Get("Start")).Year + ": " + nUsed.ToString("0.##") + " hours used, " + (EmployeeLeave.FMLAHoursPerYear - nUsed).ToString("0.##") + " left. Asked: " + Asked(openConnection).ToString("0.##") + " hours.";
		}

		protected override bool Save(SqlConnection openConnection)
		{
			decimal nAsked = Asked(openConnection);
			// When ConfirmWithin declines, returning false leaves nothing written.
			if (!ConfirmWithin(EmployeeLeave.FMLAHoursPerYear - Used(openConnection), nAsked, "FMLA"))
			{
				return false;
			}
			// The stored hours are nAsked, computed once before the check.
			EmployeeLeave.InsertFMLA(openConnection, PersonID, (int) ctlFields.Get("EventID"), (DateTime) ctlFields.Get("Start"), (DateTime) ctlFields.Get("Stop"), nAsked, (string) ctlFields.Get("Note"));
			return true;
		}
	}
}
