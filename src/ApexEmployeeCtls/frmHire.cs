using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;
using ApexHRClasses;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The hiring wizard: the date of hire, status, department, position and pay. OK makes the
	/// person a hired, active employee. Afterwards the flags tell which of the employee's records
	/// it changed; the position row is also the first compensation; leave plans are not among them.
	/// </summary>
	public class frmHire : frmEmployeeWizard
	{
		private bool m_fDirtyCompensation;
		private bool m_fDirtyPositionLeaveStatusAccount;
		private string m_tAccount = "";
		private DateTime m_dtDateOfHire;

		public frmHire()
		{
			ctlFields.AddDate("DateOfHire", "Date of Hire", false);
			ctlFields.AddCombo("StatusID", "Status");
			ctlFields.AddCombo("DepartmentID", "Department");
			ctlFields.AddCombo("PositionID", "Position");
			ctlFields.AddNumber("Pay", "Pay", 2);
			ctlFields.AddCombo("PeriodID", "Per");
		}

		public bool DirtyCompensation
		{
			get { return m_fDirtyCompensation; }
		}

		/// <summary>
		/// True when the positions, leave plans, status or account changed.
		/// </summary>
		public bool DirtyPositionLeaveStatusAccount
		{
			get { return m_fDirtyPositionLeaveStatusAccount; }
		}

		public string Account
		{
			get { return m_tAccount; }
		}

		public DateTime DateOfHire
		{
			get { return m_dtDateOfHire; }
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, string fullName, string currency, string account, int employeeID, RequerySync leaveSync, RequerySync leavePlanSync, ApexHelp help, UserSettings userSettings)
		{
			m_tAccount = account;
			return ShowWizard(owner, connection, employeeID, "Hire");
		}

		/// <summary>
		/// As the other overload, for callers that have no name or account at hand.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, string currency, int employeeID, RequerySync leaveSync, RequerySync leavePlanSync, ApexHelp help, UserSettings userSettings)
		{
			return ShowWizard(owner, connection, employeeID, "Hire");
		}

		/// <summary>
		/// The lists, with the first status and period and the employee's department chosen.
		/// </summary>
		protected override void LoadFields(SqlConnection openConnection)
		{
			ctlFields.Fill("StatusID", Employees.ListStatuses(openConnection, true), false);
			ctlFields.Fill("DepartmentID", Lookups.List(openConnection, "Departments"), true);
			ctlFields.Fill("PositionID", Lookups.List(openConnection, "Positions"), true);
			ctlFields.Fill("PeriodID", Periods.ListAsListItems(openConnection), false);
			ctlFields.Set("DateOfHire", DateTime.Today);
			ctlFields.Set("DepartmentID", Employees.SelectOrg(openConnection, EmployeeID).DepartmentID);
		}

		protected override void Apply(SqlTransaction transaction)
		{
			m_dtDateOfHire = (DateTime) ctlFields.Get("DateOfHire");
			Employees.Hire(transaction, EmployeeID, m_dtDateOfHire, (int) ctlFields.Get("StatusID"), (int) ctlFields.Get("DepartmentID"),
				(int) ctlFields.Get("PositionID"), (decimal) ctlFields.Get("Pay"), (int) ctlFields.Get("PeriodID"));
			m_fDirtyPositionLeaveStatusAccount = true;
			m_fDirtyCompensation = true;
		}
	}
}
