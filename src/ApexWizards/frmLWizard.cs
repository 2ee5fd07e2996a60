/*
 * Runs a modal three-step leave setup dialog: leave types, accrual plans, then the employees in
 * one plan. ShowDialog stores the connection and sync objects. Back, Next and the edit dialogs all
 * go through ShowStep, which sets which controls show and reloads the lists. In step 3, choosing a
 * plan reloads the employee checklist, and Finish saves the checked employees for that plan. The
 * connection must be set before any step is shown, because every load opens and closes it.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;
using ApexHRClasses;
using ApexLeaveCtls;

namespace ApexWizards
{
	/// <summary>
	/// The leave setup wizard, in three steps: the types of leave, the accrual plans, then the
	/// employees of a plan. Finish puts the checked employees in the plan chosen.
	/// </summary>
	public class frmLWizard : System.Windows.Forms.Form
	{
		private Label lblStep;
		private ListBox lstItems;
		private Button btnEdit;
		private ComboBox cboPlan;
		private CheckedListBox clbEmployees;
		private Button btnBack;
		private Button btnNext;
		private Button btnFinish;
		private Button btnCancel;
		private SqlConnection m_oConnection;
		private RequerySyncs m_oSyncs;
		/// <summary>
		/// Runs from 0 to 2 and indexes rgTexts; Back is disabled at 0 and Next at 2, so the
		/// buttons never move it out of range.
		/// </summary>
		private int m_iStep;

		public frmLWizard()
		{
			InitializeComponent();
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, RequerySyncs syncs, ApexHelp help)
		{
			m_oConnection = connection;
			m_oSyncs = syncs;
			// The first step is loaded before the form is shown, so the lists are filled when it
			// appears.
			ShowStep(0);
			return base.ShowDialog(owner);
		}

		/// <summary>
		/// Shows a step with its lists loaded again.
		/// </summary>
		private void ShowStep(int step)
		{
			m_iStep = step;
			string[] rgTexts = new string[]
				{
					"Step 1 of 3: the types of leave your employees take (vacation, sick...).",
					"Step 2 of 3: the accrual plans. Each earns its employees so many hours of a type of leave for each period since their seniority date.",
					"Step 3 of 3: pick a plan and check the employees who are in it, then click Finish."
				};
			lblStep.Text = rgTexts[step];
			lstItems.Visible = btnEdit.Visible = step < 2;
			cboPlan.Visible = clbEmployees.Visible = step == 2;
			btnEdit.Text = step == 0 ? "Edit &Types of Leave..." : "Edit Accrual &Plans...";
			btnBack.Enabled = step > 0;
			btnNext.Enabled = step < 2;
			btnFinish.Enabled = step == 2;
			m_oConnection.Open();
			try
			{
				lstItems.Items.Clear();
				lstItems.Items.AddRange(Lookups.List(m_oConnection, step == 0 ? "LeaveTypes" : "LeavePlans"));
				if (step == 2)
				{
					cboPlan.Items.Clear();
					cboPlan.Items.AddRange(Lookups.List(m_oConnection, "LeavePlans"));
				}
			}
			finally
			{
				m_oConnection.Close();
			}
			// The plan is selected after the connection is closed because this raises
			// SelectedIndexChanged, whose handler opens the connection itself.
			if (step == 2 && cboPlan.Items.Count > 0)
			{
				cboPlan.SelectedIndex = 0;
			}
		}

		private void cboPlan_SelectedIndexChanged(object sender, EventArgs e)
		{
			m_oConnection.Open();
			try
			{
				// Members are read first, so each listed employee is checked when its key is among
				// them: with members {3, 7}, employees 3, 5 and 7 show 3 and 7 checked.
				ArrayList rgMembers = new ArrayList(EmployeeLeavePlans.ListMembers(m_oConnection, ((ListItem) cboPlan.SelectedItem).Key));
				clbEmployees.Items.Clear();
				foreach (ListItem oEmployee in Employees.List(m_oConnection, true))
				{
					clbEmployees.Items.Add(oEmployee, rgMembers.Contains(oEmployee.Key));
				}
			}
			finally
			{
				m_oConnection.Close();
			}
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			if (m_iStep == 0)
			{
				frmLeaveTypes oTypes = new frmLeaveTypes();
				oTypes.ShowDialog(this, m_oConnection, m_oSyncs.LeaveSync);
				oTypes.Dispose();
			}
			else
			{
				frmLeavePlans oPlans = new frmLeavePlans();
				oPlans.ShowDialog(this, m_oConnection, m_oSyncs.LeaveSync, m_oSyncs.LeavePlanSync);
				oPlans.Dispose();
			}
			// The current step is reloaded so that changes made in the edit dialog appear in the
			// lists.
			ShowStep(m_iStep);
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			ShowStep(m_iStep - 1);
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			ShowStep(m_iStep + 1);
		}

		private void btnFinish_Click(object sender, EventArgs e)
		{
			if (cboPlan.SelectedItem != null)
			{
				int[] rgMembers = new int[clbEmployees.CheckedItems.Count];
				for (int i = 0; i < rgMembers.Length; i++)
				{
					rgMembers[i] = ((ListItem) clbEmployees.CheckedItems[i]).Key;
				}
				int nPlanID = ((ListItem) cboPlan.SelectedItem).Key;
				// The plan ID and member keys are captured by the delegate, which writes them
				// inside the transaction that Data.InTransaction supplies.
				Data.InTransaction(m_oConnection, delegate(SqlTransaction oTransaction) { EmployeeLeavePlans.SaveMembers(oTransaction, nPlanID, rgMembers); });
				m_oSyncs.LeavePlanSync.Signal();
			}
			// With no plan selected, Finish closes with OK and saves nothing.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Every button goes at y 272 with an 80×23 size; a null handler leaves it unwired, as for
		/// Cancel, which closes through its DialogResult.
		/// </summary>
		private static Button NewButton(string name, string text, int x, EventHandler click)
		{
			Button oButton = new Button();
			oButton.Location = new System.Drawing.Point(x, 272);
			oButton.Name = name;
			oButton.Size = new System.Drawing.Size(80, 23);
			oButton.Text = text;
			if (click != null)
			{
				oButton.Click += click;
			}
			return oButton;
		}

		private void InitializeComponent()
		{
			this.lblStep = new Label();
			this.lstItems = new ListBox();
			this.btnEdit = new Button();
			this.cboPlan = new ComboBox();
			this.clbEmployees = new CheckedListBox();
			this.btnBack = NewButton("btnBack", "< &Back", 56, new EventHandler(this.btnBack_Click));
			this.btnNext = NewButton("btnNext", "&Next >", 140, new EventHandler(this.btnNext_Click));
			this.btnFinish = NewButton("btnFinish", "&Finish", 224, new EventHandler(this.btnFinish_Click));
			this.btnCancel = NewButton("btnCancel", "Cancel", 308, null);
			this.SuspendLayout();
			this.lblStep.Location = new System.Drawing.Point(8, 8);
			this.lblStep.Name = "lblStep";
			this.lblStep.Size = new System.Drawing.Size(380, 44);
			this.lstItems.Location = new System.Drawing.Point(8, 56);
			this.lstItems.Name = "lstItems";
			this.lstItems.Size = new System.Drawing.Size(220, 200);
			this.btnEdit.Location = new System.Drawing.Point(236, 56);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(152, 23);
			this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
			this.cboPlan.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboPlan.Location = new System.Drawing.Point(8, 56);
			this.cboPlan.Name = "cboPlan";
			this.cboPlan.Size = new System.Drawing.Size(220, 21);
			this.cboPlan.SelectedIndexChanged += new EventHandler(this.cboPlan_SelectedIndexChanged);
			this.clbEmployees.CheckOnClick = true;
			this.clbEmployees.Location = new System.Drawing.Point(8, 84);
			this.clbEmployees.Name = "clbEmployees";
			this.clbEmployees.Size = new System.Drawing.Size(380, 172);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(396, 304);
			this.Controls.AddRange(new Control[] { this.lblStep, this.lstItems, this.btnEdit, this.cboPlan, this.clbEmployees,
				this.btnBack, this.btnNext, this.btnFinish, this.btnCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLWizard";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Leave Setup Wizard";
			this.ResumeLayout(false);
		}
	}
}
