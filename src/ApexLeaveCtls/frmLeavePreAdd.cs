using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;

namespace ApexLeaveCtls
{
	/// <summary>
	/// Schedules paid leave for a person and shows the leave available: the hours of the type
	/// left as of the first day, against the hours of the work days asked for.
	/// </summary>
	public class frmLeavePreAdd : frmLeaveEntry
	{
		private ComboBox cboType;

		public frmLeavePreAdd()
		{
			Text = "Schedule / Check Available Leave";
			cboType = ctlFields.AddCombo("TypeID", "Type of leave");
			AddDays();
		}

		public DialogResult ShowDialog(IWin32Window owner, Global global, NullableID personID, DateTime start, DateTime stop)
		{
			SetDays(start, stop);
			return ShowEntry(owner, global.Connection, global.Syncs.LeaveSync, personID);
		}

		protected override void LoadFields(SqlConnection openConnection)
		{
			ctlFields.Fill("TypeID", Lookups.List(openConnection, "LeaveTypes"), false);
		}

		private decimal HoursLeft(SqlConnection openConnection)
		{
			return EmployeeLeave.Available(openConnection, PersonID, (int) ctlFields.Get("TypeID"), (DateTime) ctlFields.Get("Start"));
		}

		protected override string Available(SqlConnection openConnection)
		{
			return "Available: " + HoursLeft(openConnection).ToString("0.##") + " hours of " + cboType.Text + ". Asked: " + Asked(openConnection).ToString("0.##") + " hours.";
		}

		protected override bool Save(SqlConnection openConnection)
		{
			decimal nAsked = Asked(openConnection);
			if (!ConfirmWithin(HoursLeft(openConnection), nAsked, cboType.Text))
			{
				return false;
			}
			EmployeeLeave.InsertLeave(openConnection, PersonID, (int) ctlFields.Get("TypeID"), (DateTime) ctlFields.Get("Start"), (DateTime) ctlFields.Get("Stop"), nAsked, (string) ctlFields.Get("Note"));
			return true;
		}
	}
}
