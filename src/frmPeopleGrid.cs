/*
 * MDI child form that wraps a people grid control, loads a saved report template into it and saves
 * edits made in the grid. Init must run before Show, because Show reads m_oConnection to load
 * template 1, turns its filters or person list into a batch ID and requeries the grid. The Apply
 * button's Enabled state doubles as the unsaved-changes flag: the grid's DirtyRaised event sets
 * it, and Save and RefreshGrid clear it. Changing views and running the report both require it to
 * be clear. Closing hides the form instead of disposing it, unless the MDI parent itself is
 * closing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace InstantHR
{
	/// <summary>
	/// The lock, unlock and requery calls of the grid-lock interface are each forwarded unchanged
	/// to the embedded grid.
	/// </summary>
	public class frmPeopleGrid : System.Windows.Forms.Form, ApexHRClasses.IGridLock
	{
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button Custom;
		/// <summary>
		/// Set only in Init; each method opens it for its own database work and closes it in a
		/// finally block.
		/// </summary>
		private System.Data.SqlClient.SqlConnection m_oConnection;
		private System.Windows.Forms.Button btnPreviewReport;
		/// <summary>
		/// The template currently shown; it is written by Template and RefreshGrid and read by the
		/// report button.
		/// </summary>
		private ApexBOs.ReportTemplate m_oTemplate;
		private ctlPeopleGrid ctlPeopleGrid1;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmPeopleGrid()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Mono lays the bottom-right buttons out against the scrolled area, and scales the
			// form while it opens maximized, which leaves them past its edge: neither is wanted.
#pragma warning disable 618
			AutoScale = false;
#pragma warning restore 618
			// The designer sets AutoScroll to true, so this later assignment is the one in effect.
			AutoScroll = false;
		}

        /// <summary>
        /// Requeries before becoming visible, so the form never appears with stale rows.
        /// </summary>
        public void Show(System.Windows.Forms.Form parent)
		{
			RefreshGrid(Template());
			base.MdiParent = parent;
			ApexBaseCtls.WindowOrder.ShowInFront(this);
		}

		public void Init(ApexBOs.Global global, ApexHRClasses.IntPersonTabDelegate fnOpenPerson)
		{
			m_oConnection = global.Connection;
			ctlPeopleGrid1.Init(global, fnOpenPerson);
		}

		public bool LockRowInGrid(int personID)
		{
			return ctlPeopleGrid1.LockRowInGrid(personID);
		}

		public void UnlockRowInGrid(int personID)
		{
			ctlPeopleGrid1.UnlockRowInGrid(personID);
		}

		public void RequeryRowInGrid(int personID)
		{
			ctlPeopleGrid1.RequeryRowInGrid(personID);
		}

		/// <summary>
		/// Loads stored template 1 into m_oTemplate and also returns it; the connection stays open
		/// only for the select.
		/// </summary>
		private ApexBOs.ReportTemplate Template()
		{
			m_oConnection.Open();
			try
			{
				m_oTemplate = ApexBOs.ReportTemplates.Select(m_oConnection, 1);
			}
			finally
			{
				m_oConnection.Close();
			}

			return m_oTemplate;
		}

		/// <summary>
		/// Reads the grid's own dirty flag, which is separate from the Apply button state used
		/// elsewhere in this form.
		/// </summary>
		public bool Dirty
		{
			get
			{
				return this.ctlPeopleGrid1.Dirty;
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			Save();
		}

		public void Save()
		{
			ctlPeopleGrid1.Save();
			// Disabling Apply marks that nothing is pending, which the view, report and closing
			// handlers all rely on.
			btnSave.Enabled = false;
		}

		private void HandleDirty(object sender, System.EventArgs e)
		{
			btnSave.Enabled = true;
		}

		public void Promote(int employeeID)
		{
			ctlPeopleGrid1.PromoteEmployee(employeeID);
		}

		public void Fire(int employeeID)
		{
			ctlPeopleGrid1.FireEmployee(employeeID);
		}

		/// <summary>
		/// A null template leaves the grid, title and Apply state unchanged.
		/// </summary>
		private void RefreshGrid(ApexBOs.ReportTemplate template)
		{
			if (template != null)
			{
				Text = "People Grid - " + template.Template;
				m_oConnection.Open();
				int iBatchID;
				try
				{
					m_oTemplate = template;
					// An advanced template batches its explicit person list; any other template
					// batches by manager, department, division, shift and location, with an empty
					// NullableID and TriState(true) as the remaining filters.
					if (template is ApexBOs.ReportTemplateAdvanced)
						iBatchID = ApexBOs.BAMUtilities.Batch(m_oConnection,
							((ApexBOs.ReportTemplateAdvanced)template).PersonIDs);
					else
						iBatchID = ApexBOs.BAMUtilities.Batch(m_oConnection,
							template.ManagerID,
							template.NoManager,
							new ApexBaseClasses.NullableID(),
							template.DepartmentID,
							template.DivisionID,
							template.ShiftID,
							template.LocationID,
							new ApexBaseClasses.TriState(true));
				}
				finally
				{
					m_oConnection.Close();
				}

				// The grid is requeried with the template's field IDs and the batch ID after the
				// connection has been closed again.
				ctlPeopleGrid1.Requery(template.FieldIDs, iBatchID);
				btnSave.Enabled = false;
			}
		}

		private void Custom_Click(object sender, System.EventArgs e)
		{
            if (btnSave.Enabled)
			{
				DialogResult oResult = ApexBaseCtls.StandardMsgs.Ask(this,
					"You must save your changes before you can change views. Do you want to save changes now?",
					"Save Changes?");
				if (oResult == DialogResult.Yes)
					Save();
			}
			// Checked again rather than using else: if the user answered Yes, Save has just
			// cleared Apply and the flow continues; any other answer leaves edits pending and
			// skips the dialog.
			if (!btnSave.Enabled)
			{
				ApexCompanyCtls.frmGridTemplate oForm = new ApexCompanyCtls.frmGridTemplate();
				oForm.ShowDialog(this, m_oConnection);
				RefreshGrid(oForm.Template);
				oForm.Dispose();
			}
		}

		private void btnPreviewReport_Click(object sender, System.EventArgs e)
		{
            if (btnSave.Enabled)
            {
				DialogResult oResult = ApexBaseCtls.StandardMsgs.Ask(this,
					"You must save your changes before you can run this report. Do you want to save changes now?",
					"Save Changes?");
				if (oResult == DialogResult.Yes)
					Save();
			}
			if (!btnSave.Enabled)
			{
				bool b = false;
                // A template with no fields stops before the report is built.
                if (m_oTemplate.FieldIDs.Count < 1)
                {
                    MessageBox.Show("Please select fields to be shown in the report!", "No fields selected");
                    return;
                }
                ApexReports.CustomTabularReport oReport = new ApexReports.CustomTabularReport();
                // A true result means no employee matched, so the viewer opens only on false; the
                // message then depends on whether the template is an advanced one.
                b = oReport.Run(m_oConnection, m_oTemplate);
				if ( !b )
				{
					ApexReports.frmReportViewer oFormBen = new ApexReports.frmReportViewer();
					// The viewer is parented to this form's MDI parent, so it opens beside the
					// grid rather than inside it.
					oFormBen.Show(MdiParent, oReport );

				}
				else
				{
					if (m_oTemplate is ApexBOs.ReportTemplateAdvanced)
						MessageBox.Show("Please select employee first!", "No employee selected");
					else
						MessageBox.Show("No employee matches the selected criteria. Please select another criteria!", "No employee found");
				}
			}
		}

		private void frmPeopleGrid_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bool bSave = true;
			// When the main window closes, the grid closes with it; a hidden grid has nothing to save.
			bool fMainClosing = e is FormClosingEventArgs && ((FormClosingEventArgs) e).CloseReason == CloseReason.MdiFormClosing;
			// Prompts only when edits are pending and the form is visible; a hidden grid with
			// pending edits is not asked about.
			ApexBaseClasses.SaveChangesResult eResult = ApexBaseCtls.StandardMsgs.SaveChanges(this, btnSave.Enabled && Visible);
			if (eResult == ApexBaseClasses.SaveChangesResult.Yes)
				Save();
			else if (eResult == ApexBaseClasses.SaveChangesResult.Cancel)
				bSave = false;

			// Example: on a normal close with No, bSave is true and fMainClosing false, so the
			// form is hidden, cleared and the close cancelled; during an MDI close with Yes or No,
			// it closes for real.
			if (bSave && !fMainClosing)
			{
				Hide();

				//clear the grid out before exiting
				ctlPeopleGrid1.Clear();
			}

			// Cancel is set, so the form is only hidden, unless the main window is closing. When the
			// user picks Cancel, the form also stays visible.
			e.Cancel = !bSave || !fMainClosing;
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		public ApexBaseClasses.NullableID PersonID
		{
			get
			{
				return ctlPeopleGrid1.PersonID;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPeopleGrid));
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.Custom = new System.Windows.Forms.Button();
            this.btnPreviewReport = new System.Windows.Forms.Button();
            this.ctlPeopleGrid1 = new InstantHR.ctlPeopleGrid();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(384, 496);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(96, 24);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "&Apply";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(488, 496);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 24);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "&Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // Custom
            // 
            this.Custom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Custom.Location = new System.Drawing.Point(8, 496);
            this.Custom.Name = "Custom";
            this.Custom.Size = new System.Drawing.Size(154, 24);
            this.Custom.TabIndex = 1;
            this.Custom.Text = "&Select Columns / People...";
            this.Custom.Click += new System.EventHandler(this.Custom_Click);
            // 
            // btnPreviewReport
            // 
            this.btnPreviewReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPreviewReport.Location = new System.Drawing.Point(280, 496);
            this.btnPreviewReport.Name = "btnPreviewReport";
            this.btnPreviewReport.Size = new System.Drawing.Size(96, 24);
            this.btnPreviewReport.TabIndex = 2;
            this.btnPreviewReport.Text = "&Report...";
            this.btnPreviewReport.Click += new System.EventHandler(this.btnPreviewReport_Click);
            // 
            // ctlPeopleGrid1
            // 
            this.ctlPeopleGrid1.AllowDelete = true;
            this.ctlPeopleGrid1.AllowNew = true;
            this.ctlPeopleGrid1.AllowSorting = false;
            this.ctlPeopleGrid1.AlternatingBackColor = System.Drawing.SystemColors.Window;
            this.ctlPeopleGrid1.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right);
            this.ctlPeopleGrid1.Caption = "";
            this.ctlPeopleGrid1.ColumnHeadersVisible = true;
            this.ctlPeopleGrid1.CurrentRow = null;
            this.ctlPeopleGrid1.CurrentRowIndex = -1;
            this.ctlPeopleGrid1.InterceptDeleteKey = null;
            this.ctlPeopleGrid1.Location = new System.Drawing.Point(8, 8);
            this.ctlPeopleGrid1.Name = "ctlPeopleGrid1";
            this.ctlPeopleGrid1.PermissionDenied = false;
            this.ctlPeopleGrid1.ReadOnly = false;
            this.ctlPeopleGrid1.RowHeaderBase = -1;
            this.ctlPeopleGrid1.RowHeaderColumnIndex = 0;
            this.ctlPeopleGrid1.RowHeaderRightAlign = false;
            this.ctlPeopleGrid1.RowHeadersVisible = true;
            this.ctlPeopleGrid1.RowHeaderWidth = 160;
            this.ctlPeopleGrid1.Size = new System.Drawing.Size(576, 480);
            this.ctlPeopleGrid1.TabIndex = 0;
            this.ctlPeopleGrid1.DirtyRaised += new System.EventHandler(this.HandleDirty);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(488, 112);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(16, 208);
            this.panel1.TabIndex = 6;
            // 
            // frmPeopleGrid
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(592, 527);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.ctlPeopleGrid1,
                                                                          this.btnPreviewReport,
                                                                          this.Custom,
                                                                          this.btnClose,
                                                                          this.btnSave,
                                                                          this.panel1});
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmPeopleGrid";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPeopleGrid_Closing);
            this.ResumeLayout(false);

		}
		#endregion

	}
}
