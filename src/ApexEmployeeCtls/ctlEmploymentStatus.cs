/*
 * Shows whether a person is hired and raises hire, promote and terminate events for the container
 * to handle; the control does nothing beyond forwarding the clicks. Requery sets the label and
 * enables the terminate and promote buttons only for a hired person, while SetPermission turns off
 * the whole control unless write access is granted.
 */
using System;
using System.Windows.Forms;
using ApexBOs;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The employee's status and hire state, with buttons that start the hire,
	/// terminate and promote wizards.
	/// </summary>
	public class ctlEmploymentStatus : UserControl
	{
		private Label lblStatus;
		private Button btnHire;
		private Button btnFire;
		private Button btnPromote;

		public event EventHandler ClickedHire;
		public event EventHandler ClickedFire;
		public event EventHandler ClickedPromote;

		public ctlEmploymentStatus()
		{
			InitializeComponent();
		}

		public void SetPermission(ReadWriteEnum permission)
		{
			// Any value with the Write bit set enables the control, whatever other bits it also
			// carries.
			Enabled = (permission & ReadWriteEnum.Write) != 0;
		}

		/// <summary>
		/// Shows the status text; terminating and promoting are offered once the person is hired.
		/// </summary>
		public void Requery(string status, bool hired)
		{
			lblStatus.Text = hired ? "Status: " + status : "Not hired";
			btnFire.Enabled = hired;
			btnPromote.Enabled = hired;
		}

		private void btnHire_Click(object sender, EventArgs e)
		{
			// The null test skips raising the event when no handler is attached.
			if (ClickedHire != null)
			{
				ClickedHire(this, e);
			}
		}

		private void btnFire_Click(object sender, EventArgs e)
		{
			if (ClickedFire != null)
			{
				ClickedFire(this, e);
			}
		}

		private void btnPromote_Click(object sender, EventArgs e)
		{
			if (ClickedPromote != null)
			{
				ClickedPromote(this, e);
			}
		}

		private void InitializeComponent()
		{
			this.lblStatus = new Label();
			this.btnHire = new Button();
			this.btnFire = new Button();
			this.btnPromote = new Button();
			this.SuspendLayout();
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(0, 0);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(316, 20);
			this.lblStatus.Text = "Not hired";
			// 
			// btnHire
			// 
			this.btnHire.Location = new System.Drawing.Point(0, 24);
			this.btnHire.Name = "btnHire";
			this.btnHire.Size = new System.Drawing.Size(96, 24);
			this.btnHire.TabIndex = 0;
			this.btnHire.Text = "Hi&re...";
			this.btnHire.Click += new EventHandler(this.btnHire_Click);
			// 
			// btnPromote
			// 
			this.btnPromote.Location = new System.Drawing.Point(104, 24);
			this.btnPromote.Name = "btnPromote";
			this.btnPromote.Size = new System.Drawing.Size(112, 24);
			this.btnPromote.TabIndex = 1;
			this.btnPromote.Text = "Pr&omote/Demote...";
			this.btnPromote.Click += new EventHandler(this.btnPromote_Click);
			// 
			// btnFire
			// 
			this.btnFire.Location = new System.Drawing.Point(224, 24);
			this.btnFire.Name = "btnFire";
			this.btnFire.Size = new System.Drawing.Size(92, 24);
			this.btnFire.TabIndex = 2;
			this.btnFire.Text = "Termi&nate...";
			this.btnFire.Click += new EventHandler(this.btnFire_Click);
			// 
			// ctlEmploymentStatus
			// 
			this.Controls.AddRange(new Control[] {this.lblStatus, this.btnHire, this.btnPromote, this.btnFire});
			this.Name = "ctlEmploymentStatus";
			this.Size = new System.Drawing.Size(320, 56);
			this.ResumeLayout(false);
		}
	}
}
