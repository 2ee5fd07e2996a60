/*
 * Asks whether to set up accrual plans for a person with none, returning Yes or No, and keeps a
 * "show again" choice for the caller to read afterwards.
 */
using System;
using System.Windows.Forms;

namespace ApexLeaveCtls
{
	/// <summary>
	/// Tells the user that the person has no leave accrual plans. Yes means set them up now;
	/// ShowTipIfNoAccrual is the "show this tip again" choice.
	/// </summary>
	public class frmTipNoAccrual : System.Windows.Forms.Form
	{
		private Label lblTip;
		private CheckBox chkShowTip;
		private Button btnYes;
		private Button btnNo;

		public frmTipNoAccrual()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Starts checked; read it after ShowDialog returns to learn whether the tip should appear
		/// again.
		/// </summary>
		public bool ShowTipIfNoAccrual
		{
			get { return chkShowTip.Checked; }
		}

		public DialogResult ShowDialog(IWin32Window owner, string fullName)
		{
			// The person's name is put into the message before the dialog opens.
			lblTip.Text = fullName + " is in no leave accrual plan, so no leave is earned. Set up accrual plans now?";
			return base.ShowDialog(owner);
		}

		private void InitializeComponent()
		{
			this.lblTip = new Label();
			this.chkShowTip = new CheckBox();
			this.btnYes = new Button();
			this.btnNo = new Button();
			this.SuspendLayout();
			this.lblTip.Location = new System.Drawing.Point(8, 8);
			this.lblTip.Name = "lblTip";
			this.lblTip.Size = new System.Drawing.Size(296, 48);
			this.chkShowTip.Checked = true;
			this.chkShowTip.Location = new System.Drawing.Point(8, 60);
			this.chkShowTip.Name = "chkShowTip";
			this.chkShowTip.Size = new System.Drawing.Size(200, 20);
			this.chkShowTip.Text = "&Show this tip again";
			this.btnYes.DialogResult = DialogResult.Yes;
			this.btnYes.Location = new System.Drawing.Point(148, 88);
			this.btnYes.Name = "btnYes";
			this.btnYes.Size = new System.Drawing.Size(75, 23);
			this.btnYes.Text = "&Yes";
			this.btnNo.DialogResult = DialogResult.No;
			this.btnNo.Location = new System.Drawing.Point(229, 88);
			this.btnNo.Name = "btnNo";
			this.btnNo.Size = new System.Drawing.Size(75, 23);
			this.btnNo.Text = "&No";
			this.AcceptButton = this.btnYes;
			this.CancelButton = this.btnNo;
			this.ClientSize = new System.Drawing.Size(314, 120);
			this.Controls.AddRange(new Control[] { this.lblTip, this.chkShowTip, this.btnYes, this.btnNo });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTipNoAccrual";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "No Leave Accrual Plan";
			this.ResumeLayout(false);
		}
	}
}
