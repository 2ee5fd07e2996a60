/*
 * Lists every leave plan as a check box, checked when the person already belongs to that plan. On
 * OK it passes the checked plan keys to EmployeeLeavePlans.Save in one transaction. ShowDialog
 * opens the connection only while loading, so it must be given a closed one.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;

namespace ApexLeaveCtls
{
	/// <summary>
	/// Picks the leave accrual plans an employee is in.
	/// </summary>
	public class frmEmployeeLeavePlans : Form
	{
		private CheckedListBox clbPlans;
		private Button btnOK;
		private Button btnCancel;
		private SqlConnection m_oConnection;
		private int m_iPersonID;

		public frmEmployeeLeavePlans()
		{
			InitializeComponent();
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, int personID, string fullName)
		{
			m_oConnection = connection;
			m_iPersonID = personID;
			Text = "Leave Accrual Plans of " + fullName;
			m_oConnection.Open();
			try
			{
				ArrayList rgIn = new ArrayList(EmployeeLeavePlans.List(m_oConnection, personID));
				foreach (ListItem oPlan in Lookups.List(m_oConnection, "LeavePlans"))
				{
					// ArrayList.Contains compares boxed values with Equals, so the keys from
					// EmployeeLeavePlans.List must have the same type as oPlan.Key, or no box is
					// checked.
					clbPlans.Items.Add(oPlan, rgIn.Contains(oPlan.Key));
				}
			}
			finally
			{
				m_oConnection.Close();
			}
			return base.ShowDialog(owner);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			int[] rgPlans = new int[clbPlans.CheckedItems.Count];
			for (int i = 0; i < rgPlans.Length; i++)
			{
				rgPlans[i] = ((ListItem) clbPlans.CheckedItems[i]).Key;
			}
			// The full checked set is sent, so a plan is dropped by leaving it unchecked;
			// DialogResult is set only if the save returns.
			Data.InTransaction(m_oConnection, delegate(SqlTransaction oTransaction) { EmployeeLeavePlans.Save(oTransaction, m_iPersonID, rgPlans); });
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.clbPlans = new CheckedListBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.clbPlans.CheckOnClick = true;
			this.clbPlans.Location = new System.Drawing.Point(8, 8);
			this.clbPlans.Name = "clbPlans";
			this.clbPlans.Size = new System.Drawing.Size(296, 160);
			this.clbPlans.TabIndex = 0;
			this.btnOK.Location = new System.Drawing.Point(148, 176);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(229, 176);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(312, 208);
			this.Controls.AddRange(new Control[] { this.clbPlans, this.btnOK, this.btnCancel });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEmployeeLeavePlans";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
