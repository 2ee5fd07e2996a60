/*
 * Lists template 1 first, fetched by ID so its Template text can serve as the caption. The items
 * from ReportTemplates.ListAsItems follow, and the first row is preselected. OK, or a
 * double-click, loads the full template for the selected key into Template and closes with OK.
 * Cancel leaves Template null.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Picks the saved template (the roster or a custom tabular report) whose columns and people
	/// the people grid shows. Template is null when nothing was chosen.
	/// </summary>
	public class frmGridTemplate : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTemplates;
		private System.Windows.Forms.ListBox lstTemplates;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private SqlConnection m_oConnection;
		private ReportTemplate m_oTemplate;

		public frmGridTemplate()
		{
			InitializeComponent();
		}

		public ReportTemplate Template
		{
			get { return m_oTemplate; }
		}

		/// <summary>
		/// The connection is given closed.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			m_oConnection = connection;
			m_oConnection.Open();
			try
			{
				// Template 1 is added on its own, ahead of the listed templates.
				lstTemplates.Items.Add(new ListItem(1, ReportTemplates.Select(m_oConnection, 1).Template));
				lstTemplates.Items.AddRange(ReportTemplates.ListAsItems(m_oConnection));
			}
			finally
			{
				m_oConnection.Close();
			}
			// Preselecting row 0 gives btnOK_Click an item to cast.
			lstTemplates.SelectedIndex = 0;
			return base.ShowDialog(owner);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			m_oConnection.Open();
			try
			{
				// A double-click on the list also runs this handler.
				m_oTemplate = ReportTemplates.Select(m_oConnection, ((ListItem) lstTemplates.SelectedItem).Key);
			}
			finally
			{
				m_oConnection.Close();
			}
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblTemplates = new System.Windows.Forms.Label();
			this.lstTemplates = new System.Windows.Forms.ListBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTemplates
			// 
			this.lblTemplates.Location = new System.Drawing.Point(8, 8);
			this.lblTemplates.Name = "lblTemplates";
			this.lblTemplates.Size = new System.Drawing.Size(272, 16);
			this.lblTemplates.Text = "Show the columns and people of this report:";
			// 
			// lstTemplates
			// 
			this.lstTemplates.Location = new System.Drawing.Point(8, 28);
			this.lstTemplates.Name = "lstTemplates";
			this.lstTemplates.Size = new System.Drawing.Size(272, 186);
			this.lstTemplates.TabIndex = 0;
			this.lstTemplates.DoubleClick += new System.EventHandler(this.btnOK_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(104, 224);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(84, 24);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(196, 224);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(84, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// frmGridTemplate
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(288, 256);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblTemplates, this.lstTemplates, this.btnOK, this.btnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmGridTemplate";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Columns / People";
			this.ResumeLayout(false);
		}
	}
}
