/*
 * Dialog that edits a tabular report template: its chosen columns, its organization filters or a
 * hand-picked list of employees. It can preview, save or delete the template. The private
 * ShowDialog loads the template (a blank one for ID 0), the field labels and the combo lists
 * between opening and closing the connection. GetTemplate reads the controls back into a
 * ReportTemplate for Preview and Save. m_iTemplateID carries the current template from save to
 * delete, and Saved tells the caller whether the stored templates changed.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexReports
{
	/// <summary>
	/// Filters and runs a tabular report template, and saves, renames or deletes templates. Saved
	/// says whether the templates changed, so the caller rebuilds its menu.
	/// </summary>
	public class frmTabularReportFilter : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblFields;
		private System.Windows.Forms.CheckedListBox lstFields;
		private System.Windows.Forms.GroupBox grpPeople;
		private System.Windows.Forms.Label lblManager;
		private ApexBaseCtls.ctlAxCombo cboManager;
		private System.Windows.Forms.CheckBox chkNoManager;
		private System.Windows.Forms.Label lblDepartment;
		private ApexBaseCtls.ctlAxCombo cboDepartment;
		private System.Windows.Forms.Label lblDivision;
		private ApexBaseCtls.ctlAxCombo cboDivision;
		private System.Windows.Forms.Label lblShift;
		private ApexBaseCtls.ctlAxCombo cboShift;
		private System.Windows.Forms.Label lblLocation;
		private ApexBaseCtls.ctlAxCombo cboLocation;
		private System.Windows.Forms.CheckBox chkAdvanced;
		private System.Windows.Forms.CheckedListBox lstPeople;
		private System.Windows.Forms.Button btnPreview;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// Set by Save or Delete and never cleared.
		/// </summary>
		private bool m_fSaved;
		private AdvancedFilter m_oAdvancedFilter = new AdvancedFilter();
		private SqlConnection m_oConnection;
		private Form m_oMainForm;
		/// <summary>
		/// Zero for a new template until its first save.
		/// </summary>
		private int m_iTemplateID;

		public frmTabularReportFilter()
		{
			InitializeComponent();
		}

		public bool Saved
		{
			get { return m_fSaved; }
		}

		/// <summary>
		/// Opens on a saved template. The roster (template 1) keeps its name and is not deleted.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, Form mainForm, SqlConnection connection, int templateID, bool fromGrid)
		{
			// Loads the stored template with this ID.
			return ShowDialog(owner, mainForm, connection, templateID);
		}

		/// <summary>
		/// Opens on a new template.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, Form mainForm, SqlConnection connection, bool fromGrid)
		{
			// ID 0 starts from a blank ReportTemplate.
			return ShowDialog(owner, mainForm, connection, 0);
		}

		private DialogResult ShowDialog(IWin32Window owner, Form mainForm, SqlConnection connection, int templateID)
		{
			m_oMainForm = mainForm;
			m_oConnection = connection;
			m_iTemplateID = templateID;
			ReportTemplate oTemplate = new ReportTemplate();
			// The connection must be closed on entry. The finally block closes it even if loading
			// fails.
			m_oConnection.Open();
			try
			{
				if (templateID != 0)
				{
					oTemplate = ReportTemplates.Select(m_oConnection, templateID);
				}
				Hashtable oLabels = CustomTabularReport.Labels(m_oConnection);
				foreach (PeopleFieldEnum eField in Enum.GetValues(typeof(PeopleFieldEnum)))
				{
					// Only fields that have a label are listed. A field is checked when the
					// template already includes it.
					if (oLabels.ContainsKey(eField))
					{
						lstFields.Items.Add(new ListItem((int) eField, (string) oLabels[eField]), oTemplate.FieldIDs.Contains(eField));
					}
				}
				// Fill puts "(All)" first in each combo and selects the template's value.
				Fill(cboManager, Employees.List(m_oConnection, ListEmployeesEvenWhenInactiveEnum.Default), oTemplate.ManagerID);
				Fill(cboDepartment, Departments.ListAsListItems(m_oConnection), oTemplate.DepartmentID);
				Fill(cboDivision, Divisions.List(m_oConnection), oTemplate.DivisionID);
				Fill(cboShift, Shifts.ListAsItems(m_oConnection), oTemplate.ShiftID);
				Fill(cboLocation, Locations.ListAsListItems(m_oConnection), oTemplate.LocationID);
				lstPeople.Items.AddRange(Employees.List(m_oConnection, true));
			}
			finally
			{
				m_oConnection.Close();
			}
			txtName.Text = oTemplate.Template;
			// Template 1 keeps its name. Delete is enabled only above 1, so a template not yet
			// saved cannot be deleted.
			txtName.ReadOnly = templateID == 1;
			chkNoManager.Checked = oTemplate.NoManager;
			btnDelete.Enabled = templateID > 1;
			// The people list stays disabled until the advanced box is checked.
			lstPeople.Enabled = false;
			return base.ShowDialog(owner);
		}

		/// <summary>
		/// "(All)", then the items; selects the one the ID names.
		/// </summary>
		internal static void Fill(ctlAxCombo combo, ListItem[] items, NullableID id)
		{
			// Key 0 stands for no filter. A null ID selects it, and SelectedID maps it back to
			// null.
			combo.AddItem("(All)", 0);
			combo.AddItems(items);
			combo.SelectedInt = id.IsNull ? 0 : id.ID;
		}

		internal static NullableID SelectedID(ctlAxCombo combo)
		{
			// The inverse of Fill: "(All)" (key 0) gives an empty NullableID.
			return combo.SelectedInt == 0 ? new NullableID() : new NullableID(combo.SelectedInt);
		}

		/// <summary>
		/// The template as the window shows it: advanced when the people are picked one by one.
		/// </summary>
		private ReportTemplate GetTemplate()
		{
			ReportTemplate oTemplate = new ReportTemplate();
			// In advanced mode the template becomes a ReportTemplateAdvanced carrying the checked
			// person IDs. The organization filters below are still copied into it.
			if (m_oAdvancedFilter.AdvancedMode)
			{
				ArrayList rgIDs = new ArrayList();
				foreach (ListItem oItem in lstPeople.CheckedItems)
				{
					rgIDs.Add(oItem.Key);
				}
				oTemplate = new ReportTemplateAdvanced();
				((ReportTemplateAdvanced) oTemplate).PersonIDs = (int[]) rgIDs.ToArray(typeof(int));
			}
			oTemplate.ID = m_iTemplateID;
			// Trimmed so that a name of only spaces counts as empty in btnSave_Click.
			oTemplate.Template = txtName.Text.Trim();
			foreach (ListItem oItem in lstFields.CheckedItems)
			{
				oTemplate.FieldIDs.Add((PeopleFieldEnum) oItem.Key);
			}
			oTemplate.ManagerID = SelectedID(cboManager);
			oTemplate.NoManager = chkNoManager.Checked;
			oTemplate.DepartmentID = SelectedID(cboDepartment);
			oTemplate.DivisionID = SelectedID(cboDivision);
			oTemplate.ShiftID = SelectedID(cboShift);
			oTemplate.LocationID = SelectedID(cboLocation);
			return oTemplate;
		}

		private void chkAdvanced_CheckedChanged(object sender, System.EventArgs e)
		{
			m_oAdvancedFilter.AdvancedMode = chkAdvanced.Checked;
			lstPeople.Enabled = chkAdvanced.Checked;
		}

		/// <summary>
		/// Shows the report in the viewer and closes; stays open when nothing is to be shown.
		/// </summary>
		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			ReportTemplate oTemplate = GetTemplate();
			// At least one column must be checked.
			if (oTemplate.FieldIDs.Count < 1)
			{
				MessageBox.Show(this, "Please select fields to be shown in the report!", "No fields selected");
				return;
			}
			CustomTabularReport oReport = new CustomTabularReport();
			// A true result from Run means there is nothing to show. The message depends on
			// whether people were being picked by hand.
			if (oReport.Run(m_oConnection, oTemplate))
			{
				if (m_oAdvancedFilter.AdvancedMode)
					MessageBox.Show(this, "Please select employee first!", "No employee selected");
				else
					MessageBox.Show(this, "No employee matches the selected criteria. Please select another criteria!", "No employee found");
				return;
			}
			// Setting DialogResult closes this modal dialog. The viewer then opens modeless as a
			// child of the main form.
			DialogResult = DialogResult.OK;
			new frmReportViewer().Show(m_oMainForm, oReport);
		}

		/// <summary>
		/// Saves the fields and filter under the name given: a new template, or this one renamed.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			ReportTemplate oTemplate = GetTemplate();
			if (oTemplate.Template.Length == 0)
			{
				StandardMsgs.Warn(this, "Please enter a name for the report.", "No Name");
				return;
			}
			m_oConnection.Open();
			try
			{
				// The returned ID replaces m_iTemplateID, so a later Save or Delete acts on the
				// stored template.
				m_iTemplateID = ReportTemplates.Save(m_oConnection, oTemplate);
			}
			finally
			{
				m_oConnection.Close();
			}
			m_fSaved = true;
			// After a save, Delete is enabled for any template except template 1.
			btnDelete.Enabled = m_iTemplateID > 1;
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (!StandardMsgs.ConfirmDelete(this, "the report " + txtName.Text))
			{
				return;
			}
			m_oConnection.Open();
			try
			{
				ReportTemplates.Delete(m_oConnection, m_iTemplateID);
			}
			finally
			{
				m_oConnection.Close();
			}
			// Marks the templates as changed before closing so the caller rebuilds its menu.
			m_fSaved = true;
			Close();
		}

		private void InitializeComponent()
		{
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblFields = new System.Windows.Forms.Label();
			this.lstFields = new System.Windows.Forms.CheckedListBox();
			this.grpPeople = new System.Windows.Forms.GroupBox();
			this.lblManager = new System.Windows.Forms.Label();
			this.cboManager = new ApexBaseCtls.ctlAxCombo();
			this.chkNoManager = new System.Windows.Forms.CheckBox();
			this.lblDepartment = new System.Windows.Forms.Label();
			this.cboDepartment = new ApexBaseCtls.ctlAxCombo();
			this.lblDivision = new System.Windows.Forms.Label();
			this.cboDivision = new ApexBaseCtls.ctlAxCombo();
			this.lblShift = new System.Windows.Forms.Label();
			this.cboShift = new ApexBaseCtls.ctlAxCombo();
			this.lblLocation = new System.Windows.Forms.Label();
			this.cboLocation = new ApexBaseCtls.ctlAxCombo();
			this.chkAdvanced = new System.Windows.Forms.CheckBox();
			this.lstPeople = new System.Windows.Forms.CheckedListBox();
			this.btnPreview = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.grpPeople.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(8, 11);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(80, 16);
			this.lblName.Text = "Report &name:";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(96, 8);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(224, 20);
			this.txtName.TabIndex = 0;
			// 
			// lblFields
			// 
			this.lblFields.Location = new System.Drawing.Point(8, 40);
			this.lblFields.Name = "lblFields";
			this.lblFields.Size = new System.Drawing.Size(224, 16);
			this.lblFields.Text = "&Columns:";
			// 
			// lstFields
			// 
			this.lstFields.CheckOnClick = true;
			this.lstFields.Location = new System.Drawing.Point(8, 58);
			this.lstFields.Name = "lstFields";
			this.lstFields.Size = new System.Drawing.Size(224, 334);
			this.lstFields.TabIndex = 1;
			// 
			// grpPeople
			// 
			this.grpPeople.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblManager, this.cboManager, this.chkNoManager, this.lblDepartment, this.cboDepartment, this.lblDivision, this.cboDivision, this.lblShift, this.cboShift, this.lblLocation, this.cboLocation, this.chkAdvanced, this.lstPeople });
			this.grpPeople.Location = new System.Drawing.Point(240, 40);
			this.grpPeople.Name = "grpPeople";
			this.grpPeople.Size = new System.Drawing.Size(296, 352);
			this.grpPeople.TabIndex = 2;
			this.grpPeople.TabStop = false;
			this.grpPeople.Text = "Employees";
			// 
			// lblManager
			// 
			this.lblManager.Location = new System.Drawing.Point(8, 24);
			this.lblManager.Name = "lblManager";
			this.lblManager.Size = new System.Drawing.Size(80, 16);
			this.lblManager.Text = "&Manager:";
			// 
			// cboManager
			// 
			this.cboManager.Location = new System.Drawing.Point(96, 20);
			this.cboManager.Name = "cboManager";
			this.cboManager.Size = new System.Drawing.Size(188, 21);
			this.cboManager.TabIndex = 0;
			// 
			// chkNoManager
			// 
			this.chkNoManager.Location = new System.Drawing.Point(96, 44);
			this.chkNoManager.Name = "chkNoManager";
			this.chkNoManager.Size = new System.Drawing.Size(188, 20);
			this.chkNoManager.TabIndex = 1;
			this.chkNoManager.Text = "Only those with no manager";
			// 
			// lblDepartment
			// 
			this.lblDepartment.Location = new System.Drawing.Point(8, 72);
			this.lblDepartment.Name = "lblDepartment";
			this.lblDepartment.Size = new System.Drawing.Size(80, 16);
			this.lblDepartment.Text = "&Department:";
			// 
			// cboDepartment
			// 
			this.cboDepartment.Location = new System.Drawing.Point(96, 68);
			this.cboDepartment.Name = "cboDepartment";
			this.cboDepartment.Size = new System.Drawing.Size(188, 21);
			this.cboDepartment.TabIndex = 2;
			// 
			// lblDivision
			// 
			this.lblDivision.Location = new System.Drawing.Point(8, 100);
			this.lblDivision.Name = "lblDivision";
			this.lblDivision.Size = new System.Drawing.Size(80, 16);
			this.lblDivision.Text = "D&ivision:";
			// 
			// cboDivision
			// 
			this.cboDivision.Location = new System.Drawing.Point(96, 96);
			this.cboDivision.Name = "cboDivision";
			this.cboDivision.Size = new System.Drawing.Size(188, 21);
			this.cboDivision.TabIndex = 3;
			// 
			// lblShift
			// 
			this.lblShift.Location = new System.Drawing.Point(8, 128);
			this.lblShift.Name = "lblShift";
			this.lblShift.Size = new System.Drawing.Size(80, 16);
			this.lblShift.Text = "S&hift:";
			// 
			// cboShift
			// 
			this.cboShift.Location = new System.Drawing.Point(96, 124);
			this.cboShift.Name = "cboShift";
			this.cboShift.Size = new System.Drawing.Size(188, 21);
			this.cboShift.TabIndex = 4;
			// 
			// lblLocation
			// 
			this.lblLocation.Location = new System.Drawing.Point(8, 156);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(80, 16);
			this.lblLocation.Text = "&Location:";
			// 
			// cboLocation
			// 
			this.cboLocation.Location = new System.Drawing.Point(96, 152);
			this.cboLocation.Name = "cboLocation";
			this.cboLocation.Size = new System.Drawing.Size(188, 21);
			this.cboLocation.TabIndex = 5;
			// 
			// chkAdvanced
			// 
			this.chkAdvanced.Location = new System.Drawing.Point(8, 184);
			this.chkAdvanced.Name = "chkAdvanced";
			this.chkAdvanced.Size = new System.Drawing.Size(276, 20);
			this.chkAdvanced.TabIndex = 6;
			this.chkAdvanced.Text = "Report on the employees &checked below instead";
			this.chkAdvanced.CheckedChanged += new System.EventHandler(this.chkAdvanced_CheckedChanged);
			// 
			// lstPeople
			// 
			this.lstPeople.CheckOnClick = true;
			this.lstPeople.Location = new System.Drawing.Point(8, 208);
			this.lstPeople.Name = "lstPeople";
			this.lstPeople.Size = new System.Drawing.Size(276, 124);
			this.lstPeople.TabIndex = 7;
			// 
			// btnPreview
			// 
			this.btnPreview.Location = new System.Drawing.Point(128, 404);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(96, 24);
			this.btnPreview.TabIndex = 3;
			this.btnPreview.Text = "&Preview";
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(232, 404);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(96, 24);
			this.btnSave.TabIndex = 4;
			this.btnSave.Text = "&Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(336, 404);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(96, 24);
			this.btnDelete.TabIndex = 5;
			this.btnDelete.Text = "De&lete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(440, 404);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(96, 24);
			this.btnClose.TabIndex = 6;
			this.btnClose.Text = "Close";
			// 
			// frmTabularReportFilter
			// 
			this.AcceptButton = this.btnPreview;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(544, 436);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblName, this.txtName, this.lblFields, this.lstFields, this.grpPeople, this.btnPreview, this.btnSave, this.btnDelete, this.btnClose });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTabularReportFilter";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Tabular Report";
			this.grpPeople.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
