/*
 * Collects a date, position, pay, pay period and note through the inherited wizard fields. When
 * applied, it adds one position record for the employee through Employees.AddPosition. LoadFields
 * fills the position and period combos from a connection that is already open and defaults the
 * date to today. Apply writes the record inside the given transaction. Afterwards the read-only
 * properties tell the caller which of the employee's records were touched.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;
using ApexHRClasses;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The promotion and demotion wizard: the date, the new position and its pay, recorded in the
	/// position history. Afterwards the flags tell which of the employee's records it changed.
	/// </summary>
	public class frmPromote : frmEmployeeWizard
	{
		private bool m_fCompensationUpdated;
		private bool m_fPositionUpdated;
		private bool m_fLeavePlansUpdated;
		private string m_tAccount = "";

		public frmPromote()
		{
			ctlFields.AddDate("Date", "Date", false);
			ctlFields.AddCombo("PositionID", "New Position");
			ctlFields.AddNumber("Pay", "Pay", 2);
			ctlFields.AddCombo("PeriodID", "Per");
			ctlFields.AddText("Note", "Note");
		}

		public bool CompensationUpdated
		{
			get { return m_fCompensationUpdated; }
		}

		public bool PositionUpdated
		{
			get { return m_fPositionUpdated; }
		}

		public bool LeavePlansUpdated
		{
			get { return m_fLeavePlansUpdated; }
		}

		public string Account
		{
			get { return m_tAccount; }
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, string fullName, string currency, string account, int employeeID, RequerySync leaveSync, RequerySync leavePlanSync, ApexHelp help, UserSettings userSettings)
		{
			// Kept so the caller can read it back through Account after the wizard closes.
			m_tAccount = account;
			return ShowWizard(owner, connection, employeeID, "Promote or Demote");
		}

		/// <summary>
		/// Same wizard with no account; Account keeps its current value, which is empty on a new
		/// form.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, string currency, int employeeID, RequerySync leaveSync, RequerySync leavePlanSync, ApexHelp help, UserSettings userSettings)
		{
			return ShowWizard(owner, connection, employeeID, "Promote or Demote");
		}

		protected override void LoadFields(SqlConnection openConnection)
		{
			ctlFields.Fill("PositionID", Lookups.List(openConnection, "Positions"), true);
			ctlFields.Fill("PeriodID", Periods.ListAsListItems(openConnection), false);
			ctlFields.Set("Date", DateTime.Today);
		}

		protected override void Apply(SqlTransaction transaction)
		{
			// The casts unbox whatever Get returns: a null for Date, PositionID, Pay or PeriodID
			// throws here, before anything is written.
			Employees.AddPosition(transaction, EmployeeID, (DateTime) ctlFields.Get("Date"), (int) ctlFields.Get("PositionID"),
				(decimal) ctlFields.Get("Pay"), (int) ctlFields.Get("PeriodID"), (string) ctlFields.Get("Note"));
			// The flags are set only after AddPosition returns, so a failed insert leaves them
			// false.
			m_fPositionUpdated = true;
			m_fCompensationUpdated = true;
		}
	}
}
