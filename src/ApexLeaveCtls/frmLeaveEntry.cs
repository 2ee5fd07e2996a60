using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexLeaveCtls
{
	/// <summary>
	/// The base of the dialogs that record leave, FMLA, a tardy or an adjustment for an employee:
	/// the employee first, the subclass's fields under it (LoadFields fills their lists), a line
	/// that tells what is available as the fields change (Available), and OK, which writes the
	/// entry (Save) and signals the leave sync.
	/// </summary>
	public class frmLeaveEntry : Form
	{
		protected ctlAxEditor ctlFields;
		private Label lblAvailable;
		private Panel pnlButtons;
		private Button btnOK;
		private Button btnCancel;
		private SqlConnection m_oConnection;
		private RequerySync m_oSync;

		public frmLeaveEntry()
		{
			InitializeComponent();
			ctlFields.AddCombo("PersonID", "Employee");
		}

		/// <summary>
		/// Stores the arguments, fills the fields with the person chosen (none when null), then
		/// shows the dialog.
		/// </summary>
		protected DialogResult ShowEntry(IWin32Window owner, SqlConnection connection, RequerySync leaveSync, NullableID personID)
		{
			m_oConnection = connection;
			m_oSync = leaveSync;
			m_oConnection.Open();
			try
			{
				ctlFields.Fill("PersonID", Employees.List(m_oConnection, true), true);
				ctlFields.Set("PersonID", personID.IsNull ? 0 : personID.ID);
				LoadFields(m_oConnection);
				lblAvailable.Text = PersonID == 0 ? "" : Available(m_oConnection);
			}
			finally
			{
				m_oConnection.Close();
			}
			ClientSize = new System.Drawing.Size(400, ctlFields.FieldsHeight + lblAvailable.Height + pnlButtons.Height);
			return base.ShowDialog(owner);
		}

		protected int PersonID
		{
			get { return (int) ctlFields.Get("PersonID"); }
		}

		protected virtual void LoadFields(SqlConnection openConnection)
		{
		}

		/// <summary>
		/// What the chosen employee has available, as a line of text.
		/// </summary>
		protected virtual string Available(SqlConnection openConnection)
		{
			return "";
		}

		/// <summary>
		/// Writes the entry; false keeps the dialog open.
		/// </summary>
		protected virtual bool Save(SqlConnection openConnection)
		{
			return true;
		}

		/// <summary>
		/// Adds the fields of leave taken by the day: From, To, Hours a day, Note.
		/// </summary>
		protected void AddDays()
		{
			ctlFields.AddDate("Start", "From", false);
			ctlFields.AddDate("Stop", "To", false);
			ctlFields.AddNumber("HoursPerDay", "Hours a day", 2);
			ctlFields.AddText("Note", "Note");
		}

		/// <summary>
		/// Sets the days asked for, of eight hours each.
		/// </summary>
		protected void SetDays(DateTime start, DateTime stop)
		{
			ctlFields.Set("Start", start);
			ctlFields.Set("Stop", stop);
			ctlFields.Set("HoursPerDay", 8);
		}

		/// <summary>
		/// The hours asked for: the work days from From to To, by the hours a day.
		/// </summary>
		protected decimal Asked(SqlConnection openConnection)
		{
			return EmployeeLeave.WorkDays(openConnection, (DateTime) ctlFields.Get("Start"), (DateTime) ctlFields.Get("Stop")) * (decimal) ctlFields.Get("HoursPerDay");
		}

		/// <summary>
		/// Says so when more is asked than is available, and asks whether to go on.
		/// </summary>
		protected bool ConfirmWithin(decimal available, decimal asked, string what)
		{
			if (asked <= 0)
			{
				StandardMsgs.Warn(this, "The dates hold no work days.", Text);
				return false;
			}
			return asked <= available || StandardMsgs.Ask(this, "Only " + available.ToString("0.##") + " hours of " + what + " are available, and this asks for " + asked.ToString("0.##") + ". Record it anyway?", Text) == DialogResult.Yes;
		}

		private void ctlFields_DirtyRaised(object sender, EventArgs e)
		{
			m_oConnection.Open();
			try
			{
				lblAvailable.Text = PersonID == 0 ? "" : Available(m_oConnection);
			}
			finally
			{
				m_oConnection.Close();
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (PersonID == 0)
			{
				StandardMsgs.Warn(this, "Pick an employee first.", Text);
				return;
			}
			bool fSaved;
			m_oConnection.Open();
			try
			{
				fSaved = Save(m_oConnection);
			}
			finally
			{
				m_oConnection.Close();
			}
			if (fSaved)
			{
				m_oSync.Signal();
				DialogResult = DialogResult.OK;
			}
		}

		private void InitializeComponent()
		{
			this.ctlFields = new ctlAxEditor();
			this.lblAvailable = new Label();
			this.pnlButtons = new Panel();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// ctlFields
			// 
			this.ctlFields.Dock = DockStyle.Fill;
			this.ctlFields.Name = "ctlFields";
			this.ctlFields.TabIndex = 0;
			this.ctlFields.DirtyRaised += new EventHandler(this.ctlFields_DirtyRaised);
			// 
			// lblAvailable
			// 
			this.lblAvailable.Dock = DockStyle.Bottom;
			this.lblAvailable.Name = "lblAvailable";
			this.lblAvailable.Size = new System.Drawing.Size(400, 36);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.AddRange(new Control[] {this.btnOK, this.btnCancel});
			this.pnlButtons.Dock = DockStyle.Bottom;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(400, 36);
			this.pnlButtons.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnOK.Location = new System.Drawing.Point(200, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(300, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			// 
			// frmLeaveEntry
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(400, 200);
			this.Controls.AddRange(new Control[] {this.ctlFields, this.lblAvailable, this.pnlButtons});
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLeaveEntry";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
