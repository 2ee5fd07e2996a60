using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;
using ApexReports;

namespace ApexActivitiesCtls
{
	/// <summary>
	/// Filter for the tasks and reminders report: the tasks due in the period of the status and
	/// assigner chosen, then the reminders due in it (not with completed tasks only, nor with an
	/// assigner), as the task list shows them.
	/// </summary>
	public class frmTaskFilter : frmReportFilter
	{
		private ctlAxCombo cboStatus;
		private ctlAxCombo cboAssignedBy;

		public frmTaskFilter() : base("Tasks and Reminders", FilterFieldsEnum.Period)
		{
			cboStatus = new ctlAxCombo();
			cboStatus.Items.AddRange(new object[] {"All", "Open", "Completed"});
			cboStatus.Name = "cboStatus";
			cboAssignedBy = new ctlAxCombo();
			cboAssignedBy.Items.Add("(anyone)");
			cboAssignedBy.Name = "cboAssignedBy";
			AddField("&Status:", cboStatus);
			AddField("&Assigned by:", cboAssignedBy);
		}

		/// <summary>
		/// Opens on the status given; every kind of task is listed (taskTypeID is null for all).
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, Form mainForm, SqlConnection connection, TaskFilterStatusEnum status, NullableID taskTypeID, bool enableAssignedBy)
		{
			cboStatus.SelectedIndex = (int) status;
			cboAssignedBy.Enabled = enableAssignedBy;
			return ShowDialog(owner, connection);
		}

		protected override void LoadChoices()
		{
			base.LoadChoices();
			cboAssignedBy.Items.AddRange(Tasks.ListAssigners(m_oConnection));
			cboAssignedBy.SelectedIndex = 0;
		}

		protected override ReportBase Run()
		{
			TaskFilterStatusEnum eStatus = (TaskFilterStatusEnum) cboStatus.SelectedIndex;
			string tAssignedBy = cboAssignedBy.SelectedIndex > 0 ? cboAssignedBy.Text : null;
			DataTable oTable = new DataTable();
			foreach (string tColumn in new string[] {"Due", "Kind", "Subject", "Employee", "Assigned By", "Assigned To", "Status"})
			{
				oTable.Columns.Add(tColumn, tColumn == "Due" ? typeof(DateTime) : typeof(string));
			}
			m_oConnection.Open();
			try
			{
				foreach (DataRow oRow in Tasks.List(m_oConnection, eStatus, new NullableID(), tAssignedBy).Rows)
				{
					Add(oTable, oRow, oRow["AssignedBy"], oRow["AssignedTo"], Convert.ToBoolean(oRow["Completed"]) ? "Completed" : "Open");
				}
				if (eStatus != TaskFilterStatusEnum.ClosedOnly && tAssignedBy == null)
				{
					foreach (DataRow oRow in Tasks.ListReminders(m_oConnection, new NullableID()).Select("", "Due"))
					{
						Add(oTable, oRow, "", "", "Reminder");
					}
				}
			}
			finally
			{
				m_oConnection.Close();
			}
			ReportBase oReport = new ReportBase(ReportTitle);
			oReport.Run(oTable);
			return oReport;
		}

		/// <summary>
		/// Adds the task or reminder when it is due in the period.
		/// </summary>
		private void Add(DataTable table, DataRow row, object assignedBy, object assignedTo, string status)
		{
			DateTime dtDue = Convert.ToDateTime(row["Due"]);
			if (dtDue >= dtpFrom.Value.Date && dtDue <= dtpTo.Value.Date)
			{
				table.Rows.Add(new object[] {dtDue, row["Kind"], row["Subject"], Convert.ToString(row["Person"]), assignedBy, assignedTo, status});
			}
		}
	}
}
