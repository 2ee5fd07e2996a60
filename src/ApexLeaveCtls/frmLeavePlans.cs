using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;
using ApexCompanyCtls;

namespace ApexLeaveCtls
{
	/// <summary>
	/// Edits the leave accrual plans: each earns its employees so many hours of a type of leave
	/// for every period completed since their seniority date.
	/// </summary>
	public class frmLeavePlans : frmLookupList
	{
		private ctlAxCombo cboType;
		private NumericUpDown nudHours;
		private ctlAxCombo cboPeriod;

		public frmLeavePlans() : base("LeavePlans", "Leave Accrual Plans", null)
		{
			m_rgExtraColumns = new string[] { "TypeID", "Hours", "PeriodID" };
			this.colName.Text = "Plan";
			this.Width += 160;
			this.lvwItems.Columns.Add("Type", 100, HorizontalAlignment.Left);
			this.lvwItems.Columns.Add("Hours Earned", 120, HorizontalAlignment.Left);
			this.cboType = new ctlAxCombo();
			this.cboType.Name = "cboType";
			this.cboType.Width = 140;
			this.nudHours = new NumericUpDown();
			this.nudHours.DecimalPlaces = 2;
			this.nudHours.Maximum = 10000;
			this.nudHours.Name = "nudHours";
			this.nudHours.Width = 100;
			this.cboPeriod = new ctlAxCombo();
			this.cboPeriod.Name = "cboPeriod";
			this.cboPeriod.Width = 140;
			AddField("&Type of leave:", this.cboType);
			AddField("&Hours earned:", this.nudHours);
			AddField("&Each:", this.cboPeriod);
		}

		/// <summary>
		/// A change to the plans changes balances: leaveSync is signalled with leavePlanSync.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, RequerySync leaveSync, RequerySync leavePlanSync)
		{
			RequerySync oSync = new RequerySync();
			oSync.Subscribe(new VoidDelegate(leaveSync.Signal));
			oSync.Subscribe(new VoidDelegate(leavePlanSync.Signal));
			return ShowDialog(owner, connection, oSync);
		}

		protected override void LoadChoices(SqlConnection connection)
		{
			cboType.Items.Clear();
			cboType.AddItems(Lookups.List(connection, "LeaveTypes"));
			cboPeriod.Items.Clear();
			cboPeriod.AddItems(EmployeeLeave.AccrualPeriods(connection));
			cboType.SelectedIndex = cboType.Items.Count > 0 ? 0 : -1;
			cboPeriod.SelectedIndex = cboPeriod.Items.Count > 0 ? 0 : -1;
		}

		/// <summary>
		/// The names come from the choices, whose selection is left as it is.
		/// </summary>
		protected override string[] ExtraTexts(DataRow row)
		{
			return new string[] { cboType.CaptionOf(Convert.ToInt32(row["TypeID"])) ?? "", Convert.ToDecimal(row["Hours"]).ToString("0.##") + " per " + cboPeriod.CaptionOf(Convert.ToInt32(row["PeriodID"])) };
		}

		protected override void ShowExtras(DataRow row)
		{
			cboType.SelectedInt = Convert.ToInt32(row["TypeID"]);
			cboPeriod.SelectedInt = Convert.ToInt32(row["PeriodID"]);
			nudHours.Value = Convert.ToDecimal(row["Hours"]);
		}

		protected override object[] ExtraValues()
		{
			return new object[] { cboType.SelectedInt, nudHours.Value, cboPeriod.SelectedInt };
		}
	}
}
