using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The termination wizard: the date, the reason and whether to rehire. OK makes the employee
	/// inactive and records the termination in the status history.
	/// </summary>
	public class frmFire : frmEmployeeWizard
	{
		private bool m_fCompensation;
		private bool m_fPosition;
		private bool m_fStatus;
		private bool m_fCOBRA;
		private string m_tReason = "";
		private bool m_fRehire;

		public frmFire()
		{
			ctlFields.AddDate("Date", "Date", false);
			ctlFields.AddText("Reason", "Reason");
			ctlFields.AddCheck("Rehire", "Eligible for rehire");
		}

		public bool Compensation
		{
			get { return m_fCompensation; }
		}

		public bool Position
		{
			get { return m_fPosition; }
		}

		public bool Status
		{
			get { return m_fStatus; }
		}

		/// <summary>
		/// True when the termination calls for COBRA, which is kept elsewhere: never here.
		/// </summary>
		public bool COBRA
		{
			get { return m_fCOBRA; }
		}

		public string Reason
		{
			get { return m_tReason; }
		}

		public bool Rehire
		{
			get { return m_fRehire; }
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, int employeeID)
		{
			return ShowWizard(owner, connection, employeeID, "Terminate");
		}

		protected override void LoadFields(SqlConnection openConnection)
		{
			ctlFields.Set("Date", DateTime.Today);
		}

		protected override void Apply(SqlTransaction transaction)
		{
			m_tReason = (string) ctlFields.Get("Reason");
			m_fRehire = (bool) ctlFields.Get("Rehire");
			ApexBOs.Employees.Terminate(transaction, EmployeeID, (DateTime) ctlFields.Get("Date"), m_tReason, m_fRehire);
			m_fStatus = true;
		}
	}
}
