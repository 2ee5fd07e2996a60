using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;
using ApexHRClasses;

namespace ApexReports
{
	/// <summary>
	/// Filter for the attendance history of one employee: the leave, FMLA and tardies (and, asked,
	/// the earned adjustments) in the period, of every kind or one, as the person's Leave tab lists
	/// them. A person window also passes the leave type and whether earned leave is shown.
	/// </summary>
	public class frmAttendanceHistoryFilter : frmReportFilter
	{
		private ctlAxCombo cboType;
		private CheckBox chkShowEarned;
		private NullableID m_oTypeID = new NullableID();

		public frmAttendanceHistoryFilter() : base("Attendance History", FilterFieldsEnum.Person | FilterFieldsEnum.Period)
		{
			cboType = new ctlAxCombo();
			cboType.DropDownStyle = ComboBoxStyle.DropDownList;
			cboType.Name = "cboType";
			chkShowEarned = new CheckBox();
			chkShowEarned.Name = "chkShowEarned";
			chkShowEarned.Text = "Show &earned adjustments";
			AddField("T&ype:", cboType);
			AddField("", chkShowEarned);
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, PeriodOptionEnum period, NullableID personID)
		{
			return ShowDialog(owner, connection, period, personID, new NullableID(), false);
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, PeriodOptionEnum period, NullableID personID, NullableID typeID, bool showEarned)
		{
			SetPeriod(period);
			m_oTypeID = typeID;
			chkShowEarned.Checked = showEarned;
			return ShowDialog(owner, connection, personID);
		}

		protected override void LoadChoices()
		{
			base.LoadChoices();
			cboType.AddItem("All", 0);
			cboType.AddItems(Lookups.List(m_oConnection, "LeaveTypes"));
			cboType.AddItem("FMLA", EmployeeLeave.FMLAType);
			cboType.AddItem("Tardiness", EmployeeLeave.TardyType);
			cboType.SelectedInt = m_oTypeID.IsNull ? 0 : m_oTypeID.ID;
		}

		protected override string ReportTitle
		{
			get { return base.ReportTitle + ", " + cboType.Text; }
		}

		protected override ReportBase Run()
		{
			DataTable oHistory;
			m_oConnection.Open();
			try
			{
				oHistory = EmployeeLeave.History(m_oConnection, PersonID, dtpFrom.Value.Date, dtpTo.Value.Date.AddDays(1).AddSeconds(-1), cboType.SelectedInt, chkShowEarned.Checked);
			}
			finally
			{
				m_oConnection.Close();
			}
			ReportBase oReport = new ReportBase(ReportTitle);
			oReport.Run(oHistory.DefaultView.ToTable(false, "Date", "Until", "Kind", "Type", "Hours", "Note"));
			return oReport;
		}
	}
}
