using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseCtls;
using ApexBOs;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The base of the hire, terminate and promote dialogs (and, with no employee, of the dialogs
	/// that add a benefit): a subclass adds its fields to
	/// ctlFields, fills their lists in LoadFields and writes the change in Apply, which runs in one
	/// transaction when the user clicks OK.
	/// </summary>
	public class frmEmployeeWizard : Form
	{
		protected ctlAxEditor ctlFields;
		private Panel pnlButtons;
		private Button btnOK;
		private Button btnCancel;
		private SqlConnection m_oConnection;
		private int m_iEmployeeID;

		public frmEmployeeWizard()
		{
			InitializeComponent();
		}

		protected int EmployeeID
		{
			get { return m_iEmployeeID; }
		}

		/// <summary>
		/// Stores the arguments, titles the dialog with the employee's name, loads the fields'
		/// lists, then shows the dialog.
		/// </summary>
		protected DialogResult ShowWizard(IWin32Window owner, SqlConnection connection, int employeeID, string title)
		{
			m_oConnection = connection;
			m_iEmployeeID = employeeID;
			m_oConnection.Open();
			try
			{
				Text = title + " " + People.GetFullNameFromPersonID(m_oConnection, employeeID);
				LoadFields(m_oConnection);
			}
			finally
			{
				m_oConnection.Close();
			}
			ClientSize = new System.Drawing.Size(360, ctlFields.FieldsHeight + pnlButtons.Height);
			return base.ShowDialog(owner);
		}

		protected virtual void LoadFields(SqlConnection openConnection)
		{
		}

		protected virtual void Apply(SqlTransaction transaction)
		{
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			Data.InTransaction(m_oConnection, new TransactionDelegate(Apply));
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.ctlFields = new ctlAxEditor();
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
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.AddRange(new Control[] {this.btnOK, this.btnCancel});
			this.pnlButtons.Dock = DockStyle.Bottom;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(360, 36);
			this.pnlButtons.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnOK.Location = new System.Drawing.Point(160, 6);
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
			this.btnCancel.Location = new System.Drawing.Point(260, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			// 
			// frmEmployeeWizard
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(360, 200);
			this.Controls.AddRange(new Control[] {this.ctlFields, this.pnlButtons});
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEmployeeWizard";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
