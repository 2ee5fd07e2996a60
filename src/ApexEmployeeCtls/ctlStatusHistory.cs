using System;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The employee's status history (Career tab).
	/// </summary>
	public class ctlStatusHistory : ctlAxGrid
	{
		private bool m_fTerminated;

		public event EventHandler TerminatedChanged;

		public ctlStatusHistory()
		{
			ListOf("EmployeeStatusHistory", "PersonID");
			AddListColumn("Date", "Date", typeof(DateTime));
			AddListColumn("StatusID", "Status", "EmploymentStatuses");
			AddListColumn("Note", "Note", typeof(string));
		}

		/// <summary>
		/// True when the latest status ends employment.
		/// </summary>
		public bool Terminated
		{
			get { return m_fTerminated; }
		}

		/// <summary>
		/// Loads the rows and tells when the latest status now does or no longer ends employment.
		/// </summary>
		public override void Requery()
		{
			base.Requery();
			bool fTerminated = false;
			if (!EmployeeID.IsNull)
			{
				Connection.Open();
				try
				{
					fTerminated = Employees.IsTerminated(Connection, EmployeeID.ID);
				}
				finally
				{
					Connection.Close();
				}
			}
			if (fTerminated != m_fTerminated)
			{
				m_fTerminated = fTerminated;
				if (TerminatedChanged != null)
				{
					TerminatedChanged(this, EventArgs.Empty);
				}
			}
		}
	}
}
