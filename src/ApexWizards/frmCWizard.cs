/*
 * Runs a four-step dialog: company details, departments, locations, and a choice of what to do
 * next, with one step panel visible at a time. ShowDialog fills the fields from the company
 * settings and from the Departments and Locations tables. Back and Next move between the panels,
 * and Next on the last step calls Finish. Finish saves the settings with the wizard off at
 * startup, inserts the names not yet stored, signals the two requery syncs, records the chosen
 * radio button and closes with OK. Cancel closes without saving anything.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBOs;
using ApexCompanyCtls;
using ApexHRClasses;

namespace ApexWizards
{
	/// <summary>
	/// The company setup wizard: the company's name and address, its departments, its locations,
	/// then the step the user takes next. Reset says the wizard was finished (the main window then
	/// restores no windows); NextAction is the step the user picked. Finishing turns the wizard
	/// off at start.
	/// </summary>
	public class frmCWizard : System.Windows.Forms.Form
	{
		private Label lblStep;
		private Panel pnlCompany;
		private TextBox txtCompany;
		private TextBox txtAddress1;
		private TextBox txtAddress2;
		private TextBox txtCity;
		private TextBox txtState;
		private TextBox txtZip;
		private TextBox txtCountry;
		private TextBox txtPhone;
		private TextBox txtDepartments;
		private TextBox txtLocations;
		private Panel pnlNext;
		private Button btnBack;
		private Button btnNext;
		private Button btnCancel;
		/// <summary>
		/// Step panels in display order, indexed by m_iStep; m_rgStepTitles must be the same
		/// length.
		/// </summary>
		private Control[] m_rgSteps;
		private string[] m_rgStepTitles = new string[] {"Your company", "Departments", "Locations", "What next"};
		/// <summary>
		/// Index of the visible step, from 0 to m_rgSteps.Length - 1.
		/// </summary>
		private int m_iStep;
		private bool m_fReset;
		/// <summary>
		/// Stays None when the wizard is cancelled, because only Finish changes it.
		/// </summary>
		private CWizardNextActionEnum m_eNextAction = CWizardNextActionEnum.None;
		private SqlConnection m_oConnection;
		private CompanySettings m_oCompanySettings;
		private RequerySyncs m_oSyncs;

		public frmCWizard()
		{
			InitializeComponent();
		}

		public bool Reset
		{
			get { return m_fReset; }
		}

		public CWizardNextActionEnum NextAction
		{
			get { return m_eNextAction; }
		}

		/// <summary>
		/// Shows the company's values and its departments and locations, one a line.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, CompanySettings companySettings, UserSettings userSettings, RequerySyncs syncs, ApexHelp help)
		{
			m_oConnection = connection;
			m_oCompanySettings = companySettings;
			m_oSyncs = syncs;
			txtCompany.Text = companySettings.Company;
			txtAddress1.Text = companySettings.Address1;
			txtAddress2.Text = companySettings.Address2;
			txtCity.Text = companySettings.City;
			txtState.Text = companySettings.State;
			txtZip.Text = companySettings.Zip;
			txtCountry.Text = companySettings.Country;
			txtPhone.Text = companySettings.Phone;
			m_oConnection.Open();
			try
			{
				// Existing names are shown one a line; Finish only inserts missing ones, so
				// editing or deleting a line here never renames or removes a stored row.
				txtDepartments.Lines = Data.Strings(m_oConnection, "SELECT Name FROM Departments ORDER BY Name");
				txtLocations.Lines = Data.Strings(m_oConnection, "SELECT Name FROM Locations ORDER BY Name");
			}
			finally
			{
				m_oConnection.Close();
			}
			// Always starts on the first step, which also sets the title, Back and Next.
			ShowStep(0);
			return base.ShowDialog(owner);
		}

		private void ShowStep(int step)
		{
			m_iStep = step;
			for (int i = 0; i < m_rgSteps.Length; i++)
			{
				m_rgSteps[i].Visible = i == step;
			}
			// Example: step index 2 reads "Step 3 of 4: Locations".
			lblStep.Text = "Step " + (step + 1) + " of " + m_rgSteps.Length + ": " + m_rgStepTitles[step];
			btnBack.Enabled = step > 0;
			// btnNext_Click tells Next from Finish by m_iStep, not by this text.
			btnNext.Text = step == m_rgSteps.Length - 1 ? "&Finish" : "&Next >";
			// Moves focus from the step panel into its first tab stop.
			SelectNextControl(m_rgSteps[step], true, true, true, false);
		}

		/// <summary>
		/// Saves the company, adds the departments and locations not yet listed, and keeps the
		/// step picked.
		/// </summary>
		private void Finish()
		{
			m_oCompanySettings.Company = txtCompany.Text.Trim();
			m_oCompanySettings.Address1 = txtAddress1.Text.Trim();
			m_oCompanySettings.Address2 = txtAddress2.Text.Trim();
			m_oCompanySettings.City = txtCity.Text.Trim();
			m_oCompanySettings.State = txtState.Text.Trim();
			m_oCompanySettings.Zip = txtZip.Text.Trim();
			m_oCompanySettings.Country = txtCountry.Text.Trim();
			m_oCompanySettings.Phone = txtPhone.Text.Trim();
			// Cleared before Persist so the saved settings no longer start the wizard.
			m_oCompanySettings.ShowWizardOnStartup = false;
			// One open connection serves Persist and both AddNames calls, which expect it open.
			m_oConnection.Open();
			try
			{
				m_oCompanySettings.Persist(m_oConnection);
				AddNames("Departments", txtDepartments.Lines);
				AddNames("Locations", txtLocations.Lines);
			}
			finally
			{
				m_oConnection.Close();
			}
			// Reached only if every write succeeded; an exception in the try skips the signals and
			// the rest of Finish.
			m_oSyncs.DepartmentsSync.Signal();
			m_oSyncs.LocationsSync.Signal();
			// Every control in pnlNext is a radio button, so the cast holds; radios in one panel
			// exclude each other, so exactly one is checked.
			foreach (RadioButton oChoice in pnlNext.Controls)
			{
				if (oChoice.Checked)
				{
					m_eNextAction = (CWizardNextActionEnum) oChoice.Tag;
				}
			}
			m_fReset = true;
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Works on the already open connection; each line is trimmed, blank lines are skipped, and
		/// a name already present by exact match is not inserted again. Example: the lines "Sales",
		/// " Sales " and "" insert Sales at most once.
		/// </summary>
		private void AddNames(string table, string[] names)
		{
			foreach (string tLine in names)
			{
				string tName = tLine.Trim();
				// A null scalar is taken to mean no row has that name.
				if (tName.Length > 0 && Data.Scalar(m_oConnection, "SELECT ID FROM " + table + " WHERE Name = @Name", "@Name", tName) == null)
				{
					Data.Execute(m_oConnection, "INSERT INTO " + table + " (Name) VALUES (@Name)", "@Name", tName);
				}
			}
		}

		private void btnBack_Click(object sender, EventArgs e)
		{
			// Back is disabled on step 0, so the index never drops below zero.
			ShowStep(m_iStep - 1);
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			if (m_iStep < m_rgSteps.Length - 1)
			{
				ShowStep(m_iStep + 1);
			}
			else
			{
				Finish();
			}
		}

		/// <summary>
		/// A step with a note above a box of names, one a line.
		/// </summary>
		private static Panel NewNamesStep(TextBox names, string name, string note)
		{
			Panel oStep = new Panel();
			Label oNote = new Label();
			oNote.Location = new System.Drawing.Point(0, 0);
			oNote.Size = new System.Drawing.Size(372, 32);
			oNote.Text = note;
			// Multiline with AcceptsReturn lets Enter start a new name line.
			names.AcceptsReturn = true;
			names.Location = new System.Drawing.Point(0, 36);
			names.Multiline = true;
			names.Name = name;
			names.ScrollBars = ScrollBars.Vertical;
			names.Size = new System.Drawing.Size(372, 180);
			oStep.Controls.Add(oNote);
			oStep.Controls.Add(names);
			return oStep;
		}

		/// <summary>
		/// Every step panel gets the same place and size, so ShowStep only toggles Visible; the
		/// radio buttons carry the values 0 to 5 of CWizardNextActionEnum, in the order of their
		/// texts.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblStep = new Label();
			this.pnlCompany = new Panel();
			this.txtDepartments = new TextBox();
			this.txtLocations = new TextBox();
			this.pnlNext = new Panel();
			this.btnBack = new Button();
			this.btnNext = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lblStep.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
			this.lblStep.Location = new System.Drawing.Point(12, 12);
			this.lblStep.Name = "lblStep";
			this.lblStep.Size = new System.Drawing.Size(372, 20);
			this.txtCompany = frmCompany.NewTextField(this.pnlCompany, 0, "&Company:", "txtCompany", 260, 100);
			this.txtAddress1 = frmCompany.NewTextField(this.pnlCompany, 1, "&Address:", "txtAddress1", 260, 100);
			this.txtAddress2 = frmCompany.NewTextField(this.pnlCompany, 2, "", "txtAddress2", 260, 100);
			this.txtCity = frmCompany.NewTextField(this.pnlCompany, 3, "C&ity:", "txtCity", 260, 100);
			this.txtState = frmCompany.NewTextField(this.pnlCompany, 4, "&State:", "txtState", 260, 100);
			this.txtZip = frmCompany.NewTextField(this.pnlCompany, 5, "&Zip:", "txtZip", 260, 100);
			this.txtCountry = frmCompany.NewTextField(this.pnlCompany, 6, "C&ountry:", "txtCountry", 260, 100);
			this.txtPhone = frmCompany.NewTextField(this.pnlCompany, 7, "&Phone:", "txtPhone", 260, 100);
			this.pnlCompany.Name = "pnlCompany";
			string[] rgChoices = new string[] {"Nothing more for now", "Set up leave (the Leave Setup Wizard)", "Change more company settings",
				"Import employees from a comma-separated file", "Add employees one at a time", "Hire employees from the people grid"};
			for (int i = 0; i < rgChoices.Length; i++)
			{
				RadioButton oChoice = new RadioButton();
				oChoice.Checked = i == 0;
				oChoice.Location = new System.Drawing.Point(0, i * 28);
				oChoice.Name = "rb" + (CWizardNextActionEnum) i;
				oChoice.Size = new System.Drawing.Size(372, 24);
				oChoice.Tag = (CWizardNextActionEnum) i;
				oChoice.Text = rgChoices[i];
				this.pnlNext.Controls.Add(oChoice);
			}
			this.pnlNext.Name = "pnlNext";
			m_rgSteps = new Control[] {this.pnlCompany,
				NewNamesStep(this.txtDepartments, "txtDepartments", "Type the company's departments, one a line."),
				NewNamesStep(this.txtLocations, "txtLocations", "Type the company's locations (offices, sites), one a line."), this.pnlNext};
			foreach (Control oStep in m_rgSteps)
			{
				oStep.Location = new System.Drawing.Point(12, 40);
				oStep.Size = new System.Drawing.Size(372, 224);
				this.Controls.Add(oStep);
			}
			this.btnBack.Location = new System.Drawing.Point(148, 276);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(75, 23);
			this.btnBack.Text = "< &Back";
			this.btnBack.Click += new EventHandler(this.btnBack_Click);
			this.btnNext.Location = new System.Drawing.Point(229, 276);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 23);
			this.btnNext.Click += new EventHandler(this.btnNext_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(310, 276);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Cancel";
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(396, 310);
			this.Controls.AddRange(new Control[] {this.lblStep, this.btnBack, this.btnNext, this.btnCancel});
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCWizard";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Company Setup Wizard";
			this.ResumeLayout(false);
		}
	}
}
