/*
 * Shows a person's leave balances and a filtered leave history, and opens dialogs that record
 * leave, tardiness, FMLA and adjustments. InitWithOpenConnection runs first, while the global's
 * connection is open. It refills the type combo, fills the period combo once, and subscribes
 * Requery to the leave and leave-plan syncs. Requery(int, DateTime) then sets the person. Each
 * later requery opens and closes the global connection itself, so it must be called while that
 * connection is closed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;
using ApexHRClasses;

namespace ApexLeaveCtls
{
	/// <summary>
	/// A person's leave, FMLA and tardiness history and accrual, on the person window's Leave tab:
	/// the balances by type of leave (earned by the person's plans from the seniority date, less
	/// taken) and the history of the period and type chosen. Its buttons record leave for the
	/// person; the leave syncs requery it.
	/// </summary>
	public class ctlLeaveEmployee : System.Windows.Forms.UserControl
	{
		private Label lblPeriod;
		private ComboBox cboPeriod;
		private Label lblType;
		private ctlAxCombo cboType;
		private CheckBox chkShowEarned;
		private Button btnLeave;
		private Button btnTardy;
		private Button btnFMLA;
		private Button btnAdjust;
		private Button btnPlans;
		private ctlLeaveList ctlBalances;
		private ctlLeaveList ctlHistory;
		/// <summary>
		/// Starts null, so Requery does nothing until a person is set.
		/// </summary>
		private NullableID m_oEmployeeID = new NullableID();
		private Global m_oGlobal;
		private ReturnDateTimeDelegate m_fnSeniority;
		private ReturnBoolDelegate m_fnCleanSeniority;
		private ReturnStringDelegate m_fnFullName;
		/// <summary>
		/// Replaced from m_fnSeniority on every requery when that delegate is given, so the date
		/// passed to Requery(int, DateTime) only lasts when there is no delegate.
		/// </summary>
		private DateTime m_dtSeniority;

		public ctlLeaveEmployee()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The person shown; null when nothing is loaded.
		/// </summary>
		public NullableID EmployeeID
		{
			get { return m_oEmployeeID; }
			set { m_oEmployeeID = value; }
		}

		/// <summary>
		/// Whether the history lists the earned adjustments too.
		/// </summary>
		public bool ShowEarned
		{
			get { return chkShowEarned.Checked; }
			set { chkShowEarned.Checked = value; }
		}

		public PeriodOption LeaveFilterPeriod
		{
			get { return (PeriodOption) cboPeriod.SelectedItem; }
		}

		/// <summary>
		/// The type the history shows: 0 all, EmployeeLeave.FMLAType, TardyType or a leave type.
		/// </summary>
		public LeaveTypeX SelectedType
		{
			get
			{
				LeaveTypeX oType = new LeaveTypeX();
				oType.TypeID = cboType.SelectedInt;
				oType.Type = cboType.Text;
				return oType;
			}
		}

		public void InitWithOpenConnection(Global global, ReturnDateTimeDelegate fnSeniority, ReturnBoolDelegate fnCleanSeniority, ReturnStringDelegate fnFullName)
		{
			// The lists are filled with no global, so their changes requery nothing yet.
			Unsubscribe();
			// While this is null, the combo changes below call Requery, which returns at once
			// instead of opening a connection the caller already has open.
			m_oGlobal = null;
			m_fnSeniority = fnSeniority;
			m_fnCleanSeniority = fnCleanSeniority;
			m_fnFullName = fnFullName;
			// The selection is saved before Clear and restored after the refill, so reloading the
			// list keeps the user's type.
			int nType = cboType.SelectedInt;
			cboType.Items.Clear();
			cboType.AddItem("All", 0);
			cboType.AddItems(Lookups.List(global.Connection, "LeaveTypes"));
			cboType.AddItem("FMLA", EmployeeLeave.FMLAType);
			cboType.AddItem("Tardiness", EmployeeLeave.TardyType);
			cboType.SelectedInt = nType;
			// Periods are added only on the first call, so later calls keep the user's current
			// period rather than the saved default.
			if (cboPeriod.Items.Count == 0)
			{
				cboPeriod.Items.AddRange(PeriodOption.Standard());
				// The enum value is used as the index, which matches only while
				// PeriodOption.Standard lists periods in PeriodOptionEnum's order; All, 0, picks
				// the first item.
				cboPeriod.SelectedIndex = (int) global.UserSettings.LeaveHistoryFilterPeriod;
			}
			m_oGlobal = global;
			global.Syncs.LeaveSync.Subscribe(new VoidDelegate(Requery));
			global.Syncs.LeavePlanSync.Subscribe(new VoidDelegate(Requery));
		}

		public void SetPermission(ReadWriteCreateDeleteEnum detailPermission, bool summaryPermission)
		{
			// Read access alone enables the tab; missing summary access is passed to the balances
			// list separately through PermissionDenied.
			Enabled = (detailPermission & ReadWriteCreateDeleteEnum.Read) != 0;
			ctlBalances.PermissionDenied = !summaryPermission;
		}

		public void Requery(int personID, DateTime seniorityBegins)
		{
			m_oEmployeeID.ID = personID;
			m_dtSeniority = seniorityBegins;
			Requery();
		}

		/// <summary>
		/// Loads the balances and the history again, with the window's seniority date.
		/// </summary>
		public void Requery()
		{
			// Stops before touching the database when no person is set or initialisation has not
			// finished.
			if (m_oEmployeeID.IsNull || m_oGlobal == null)
			{
				return;
			}
			if (m_fnSeniority != null)
			{
				m_dtSeniority = m_fnSeniority();
			}
			PeriodOption oPeriod = LeaveFilterPeriod;
			DataTable oBalances;
			DataTable oHistory;
			// Both queries share one open and close. The lists are filled only after the
			// connection is closed, so if either query throws, neither list changes.
			m_oGlobal.Connection.Open();
			try
			{
				// Balances always run from the seniority date through today, whatever period is
				// chosen; only the history follows the filters.
				oBalances = EmployeeLeave.Balances(m_oGlobal.Connection, m_oEmployeeID.ID, m_dtSeniority, DateTime.Today);
				// Type 0 from the All item, FMLAType or TardyType is passed as it is; the period's
				// Start and Stop bound the history.
				oHistory = EmployeeLeave.History(m_oGlobal.Connection, m_oEmployeeID, oPeriod.Start, oPeriod.Stop, cboType.SelectedInt, ShowEarned);
			}
			finally
			{
				m_oGlobal.Connection.Close();
			}
			ctlBalances.ShowRows(oBalances, "Type", "Earned", "Taken", "Balance");
			ctlHistory.ShowRows(oHistory, "Date", "Until", "Kind", "Type", "Hours", "Note");
		}

		public bool IsFMLASelected()
		{
			return cboType.SelectedInt == EmployeeLeave.FMLAType;
		}

		/// <summary>
		/// Opens the person's accrual plans, once the window has saved a seniority change.
		/// </summary>
		public void ShowAccrualPlans()
		{
			// m_fnCleanSeniority is called without a null check, so InitWithOpenConnection must
			// have supplied it; a false result opens nothing.
			if (!m_fnCleanSeniority())
			{
				return;
			}
			frmEmployeeLeavePlans oForm = new frmEmployeeLeavePlans();
			// Only OK signals LeavePlanSync, which requeries this control and every other
			// subscriber; the form is disposed either way.
			if (oForm.ShowDialog(this, m_oGlobal.Connection, m_oEmployeeID.ID, m_fnFullName()) == DialogResult.OK)
			{
				m_oGlobal.Syncs.LeavePlanSync.Signal();
			}
			oForm.Dispose();
		}

		/// <summary>
		/// Stops listening to the leave syncs, when the person window hides.
		/// </summary>
		public void Unsubscribe()
		{
			if (m_oGlobal != null)
			{
				// A new delegate is passed here, so detaching the earlier one relies on delegate
				// equality, which matches on the same target and method.
				m_oGlobal.Syncs.LeaveSync.Unsubscribe(new VoidDelegate(Requery));
				m_oGlobal.Syncs.LeavePlanSync.Unsubscribe(new VoidDelegate(Requery));
			}
		}

		private void Filter_Changed(object sender, EventArgs e)
		{
			Requery();
		}

		private void btnLeave_Click(object sender, EventArgs e)
		{
			// Each dialog gets a fresh NullableID copy of the person. None of these clicks
			// requeries directly; refreshing is left to the syncs the dialogs receive.
			new frmLeavePreAdd().ShowDialog(this, m_oGlobal, new NullableID(m_oEmployeeID.ID), DateTime.Today, DateTime.Today);
		}

		private void btnTardy_Click(object sender, EventArgs e)
		{
			new frmTardy().ShowDialogForAdd(this, m_oGlobal.Connection, m_oGlobal.Syncs.LeaveSync, new NullableID(m_oEmployeeID.ID));
		}

		private void btnFMLA_Click(object sender, EventArgs e)
		{
			new frmFMLAAdd().ShowDialog(this, m_oGlobal, new NullableID(m_oEmployeeID.ID));
		}

		private void btnAdjust_Click(object sender, EventArgs e)
		{
			new frmLeaveEarned().ShowDialogForInsert(this, m_oGlobal, new NullableID(m_oEmployeeID.ID));
		}

		private void btnPlans_Click(object sender, EventArgs e)
		{
			ShowAccrualPlans();
		}

		private static Button NewButton(string name, string text, int x, EventHandler click)
		{
			Button oButton = new Button();
			// Every button shares a y of 28 and a width of 124, and the callers step x by 128,
			// leaving 4 pixels between buttons.
			oButton.Location = new System.Drawing.Point(x, 28);
			oButton.Name = name;
			oButton.Size = new System.Drawing.Size(124, 23);
			oButton.Text = text;
			oButton.Click += click;
			return oButton;
		}

		private void InitializeComponent()
		{
			this.lblPeriod = new Label();
			this.cboPeriod = new ComboBox();
			this.lblType = new Label();
			this.cboType = new ctlAxCombo();
			this.chkShowEarned = new CheckBox();
			this.btnLeave = NewButton("btnLeave", "Schedule &Leave...", 0, new EventHandler(this.btnLeave_Click));
			this.btnTardy = NewButton("btnTardy", "Record &Tardy...", 128, new EventHandler(this.btnTardy_Click));
			this.btnFMLA = NewButton("btnFMLA", "Schedule &FMLA...", 256, new EventHandler(this.btnFMLA_Click));
			this.btnAdjust = NewButton("btnAdjust", "&Adjust Leave...", 384, new EventHandler(this.btnAdjust_Click));
			this.btnPlans = NewButton("btnPlans", "Accrual &Plans...", 512, new EventHandler(this.btnPlans_Click));
			this.ctlBalances = new ctlLeaveList();
			this.ctlHistory = new ctlLeaveList();
			this.SuspendLayout();
			this.lblPeriod.Location = new System.Drawing.Point(0, 4);
			this.lblPeriod.Size = new System.Drawing.Size(48, 16);
			this.lblPeriod.Text = "Pe&riod:";
			this.cboPeriod.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboPeriod.Location = new System.Drawing.Point(48, 0);
			this.cboPeriod.Name = "cboPeriod";
			this.cboPeriod.Size = new System.Drawing.Size(120, 21);
			this.cboPeriod.SelectedIndexChanged += new EventHandler(this.Filter_Changed);
			this.lblType.Location = new System.Drawing.Point(184, 4);
			this.lblType.Size = new System.Drawing.Size(40, 16);
			this.lblType.Text = "T&ype:";
			this.cboType.Location = new System.Drawing.Point(224, 0);
			this.cboType.Name = "cboType";
			this.cboType.Size = new System.Drawing.Size(140, 21);
			this.cboType.SelectedIndexChanged += new EventHandler(this.Filter_Changed);
			this.chkShowEarned.Location = new System.Drawing.Point(384, 0);
			this.chkShowEarned.Name = "chkShowEarned";
			this.chkShowEarned.Size = new System.Drawing.Size(180, 21);
			this.chkShowEarned.Text = "Show &earned adjustments";
			this.chkShowEarned.CheckedChanged += new EventHandler(this.Filter_Changed);
			this.ctlBalances.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.ctlBalances.Caption = "Balances";
			this.ctlBalances.Location = new System.Drawing.Point(0, 56);
			this.ctlBalances.Name = "ctlBalances";
			this.ctlBalances.Size = new System.Drawing.Size(664, 110);
			this.ctlHistory.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.ctlHistory.Caption = "Leave, FMLA and tardiness";
			this.ctlHistory.Location = new System.Drawing.Point(0, 170);
			this.ctlHistory.Name = "ctlHistory";
			this.ctlHistory.Size = new System.Drawing.Size(664, 190);
			this.Controls.AddRange(new Control[] { this.lblPeriod, this.cboPeriod, this.lblType, this.cboType, this.chkShowEarned,
				this.btnLeave, this.btnTardy, this.btnFMLA, this.btnAdjust, this.btnPlans, this.ctlBalances, this.ctlHistory });
			this.Name = "ctlLeaveEmployee";
			this.Size = new System.Drawing.Size(664, 360);
			this.ResumeLayout(false);
		}
	}
}
