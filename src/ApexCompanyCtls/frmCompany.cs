/*
 * Edits a caller's CompanySettings object in a two-tab dialog. ShowDialog copies each setting into
 * its control and picks the starting tab. OK copies the controls back into the same object, then
 * persists it over the stored connection, which is opened only for that write. Cancel closes
 * through its DialogResult and writes nothing. The Company tab's text boxes are built in code by
 * NewTextField, one row each.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;
using ApexHRClasses;

namespace ApexCompanyCtls
{
	/// <summary>
	/// The company settings, opened on the given tab: the company's name, product, address,
	/// currency and HR folder, and the automatic reminders. OK saves them; Cancel changes nothing.
	/// </summary>
	public class frmCompany : System.Windows.Forms.Form
	{
		private TabControl tabSettings;
		private TabPage tpCompany;
		private TabPage tpReminders;
		private TextBox txtCompany;
		private TextBox txtProduct;
		private TextBox txtAddress1;
		private TextBox txtAddress2;
		private TextBox txtCity;
		private TextBox txtState;
		private TextBox txtZip;
		private TextBox txtCountry;
		private TextBox txtPhone;
		private TextBox txtCurrency;
		private TextBox txtHRFolder;
		private CheckBox chkReminders;
		private Label lblReminderDays;
		private NumericUpDown nudReminderDays;
		private Button btnOK;
		private Button btnCancel;
		/// <summary>
		/// Stored by ShowDialog and expected closed, since btnOK_Click opens it itself and closes
		/// it even when Persist throws.
		/// </summary>
		private SqlConnection m_oConnection;
		/// <summary>
		/// The caller's own object: btnOK_Click writes the new values into it directly, not into a
		/// copy.
		/// </summary>
		private CompanySettings m_oCompanySettings;

		public frmCompany()
		{
			InitializeComponent();
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, UserSettings userSettings, CompanySettings companySettings, RequerySync locationsSync, ApexHelp help, CompanySettingsTabEnum tab)
		{
			m_oConnection = connection;
			m_oCompanySettings = companySettings;
			txtCompany.Text = companySettings.Company;
			txtProduct.Text = companySettings.Product;
			txtAddress1.Text = companySettings.Address1;
			txtAddress2.Text = companySettings.Address2;
			txtCity.Text = companySettings.City;
			txtState.Text = companySettings.State;
			txtZip.Text = companySettings.Zip;
			txtCountry.Text = companySettings.Country;
			txtPhone.Text = companySettings.Phone;
			txtCurrency.Text = companySettings.Currency;
			txtHRFolder.Text = companySettings.HRFolder;
			chkReminders.Checked = companySettings.Reminders;
			// Must lie within the control's 0 to 365 range, or NumericUpDown throws
			// ArgumentOutOfRangeException.
			nudReminderDays.Value = companySettings.ReminderDays;
			// Needed here as well as in the handler: setting Checked to false on a fresh box
			// raises no CheckedChanged, so the day count would stay enabled.
			nudReminderDays.Enabled = chkReminders.Checked;
			tabSettings.SelectedTab = tab == CompanySettingsTabEnum.Reminders ? tpReminders : tpCompany;
			return base.ShowDialog(owner);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			m_oCompanySettings.Company = txtCompany.Text;
			m_oCompanySettings.Product = txtProduct.Text;
			m_oCompanySettings.Address1 = txtAddress1.Text;
			m_oCompanySettings.Address2 = txtAddress2.Text;
			m_oCompanySettings.City = txtCity.Text;
			m_oCompanySettings.State = txtState.Text;
			m_oCompanySettings.Zip = txtZip.Text;
			m_oCompanySettings.Country = txtCountry.Text;
			m_oCompanySettings.Phone = txtPhone.Text;
			m_oCompanySettings.Currency = txtCurrency.Text;
			m_oCompanySettings.HRFolder = txtHRFolder.Text;
			m_oCompanySettings.Reminders = chkReminders.Checked;
			// The control has no decimal places, so its value is a whole number from 0 to 365 and
			// the cast loses nothing.
			m_oCompanySettings.ReminderDays = (int) nudReminderDays.Value;
			m_oConnection.Open();
			try
			{
				m_oCompanySettings.Persist(m_oConnection);
			}
			finally
			{
				m_oConnection.Close();
			}
			// Reached only after Persist returns, so an exception from Persist leaves DialogResult
			// unset.
			DialogResult = DialogResult.OK;
		}

		private void chkReminders_CheckedChanged(object sender, EventArgs e)
		{
			nudReminderDays.Enabled = chkReminders.Checked;
		}

		/// <summary>
		/// A labelled text box on the given row of a tab (or of the company setup wizard's step).
		/// </summary>
		internal static TextBox NewTextField(Control page, int row, string label, string name, int width, int maxLength)
		{
			Label oLabel = new Label();
			// Rows are 26 pixels apart, with the label 4 pixels below its box. For example, row 2
			// puts the label at y 64 and the box at y 60.
			oLabel.Location = new System.Drawing.Point(8, 12 + 26 * row);
			oLabel.Size = new System.Drawing.Size(90, 16);
			oLabel.Text = label;
			TextBox oText = new TextBox();
			oText.Location = new System.Drawing.Point(104, 8 + 26 * row);
			oText.MaxLength = maxLength;
			oText.Name = name;
			oText.Size = new System.Drawing.Size(width, 20);
			// Tab order follows the row, so the Company tab's fields tab from 0 to 10, top to
			// bottom.
			oText.TabIndex = row;
			page.Controls.Add(oLabel);
			page.Controls.Add(oText);
			return oText;
		}

		private void InitializeComponent()
		{
			this.tabSettings = new TabControl();
			this.tpCompany = new TabPage();
			this.tpReminders = new TabPage();
			this.chkReminders = new CheckBox();
			this.lblReminderDays = new Label();
			this.nudReminderDays = new NumericUpDown();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.tabSettings.SuspendLayout();
			this.SuspendLayout();
			this.txtCompany = NewTextField(this.tpCompany, 0, "&Company:", "txtCompany", 260, 100);
			this.txtProduct = NewTextField(this.tpCompany, 1, "&Product:", "txtProduct", 120, 50);
			this.txtAddress1 = NewTextField(this.tpCompany, 2, "&Address:", "txtAddress1", 260, 100);
			this.txtAddress2 = NewTextField(this.tpCompany, 3, "", "txtAddress2", 260, 100);
			this.txtCity = NewTextField(this.tpCompany, 4, "C&ity:", "txtCity", 160, 50);
			this.txtState = NewTextField(this.tpCompany, 5, "&State:", "txtState", 120, 50);
			this.txtZip = NewTextField(this.tpCompany, 6, "&Zip:", "txtZip", 100, 20);
			this.txtCountry = NewTextField(this.tpCompany, 7, "Co&untry:", "txtCountry", 160, 50);
			this.txtPhone = NewTextField(this.tpCompany, 8, "P&hone:", "txtPhone", 160, 30);
			this.txtCurrency = NewTextField(this.tpCompany, 9, "Curr&ency:", "txtCurrency", 60, 10);
			this.txtHRFolder = NewTextField(this.tpCompany, 10, "&HR folder:", "txtHRFolder", 260, 260);
			this.tpCompany.Name = "tpCompany";
			this.tpCompany.Text = "Company";
			this.chkReminders.Location = new System.Drawing.Point(8, 12);
			this.chkReminders.Name = "chkReminders";
			this.chkReminders.Size = new System.Drawing.Size(340, 20);
			this.chkReminders.TabIndex = 0;
			this.chkReminders.Text = "&Remind me automatically of tasks that fall due";
			this.chkReminders.CheckedChanged += new EventHandler(this.chkReminders_CheckedChanged);
			this.lblReminderDays.Location = new System.Drawing.Point(24, 44);
			this.lblReminderDays.Size = new System.Drawing.Size(200, 16);
			this.lblReminderDays.Text = "Remind this many &days ahead:";
			this.nudReminderDays.Location = new System.Drawing.Point(228, 40);
			this.nudReminderDays.Maximum = 365;
			this.nudReminderDays.Name = "nudReminderDays";
			this.nudReminderDays.Size = new System.Drawing.Size(60, 20);
			this.nudReminderDays.TabIndex = 1;
			this.tpReminders.Controls.Add(this.chkReminders);
			this.tpReminders.Controls.Add(this.lblReminderDays);
			this.tpReminders.Controls.Add(this.nudReminderDays);
			this.tpReminders.Name = "tpReminders";
			this.tpReminders.Text = "Reminders";
			this.tabSettings.Controls.Add(this.tpCompany);
			this.tabSettings.Controls.Add(this.tpReminders);
			this.tabSettings.Location = new System.Drawing.Point(8, 8);
			this.tabSettings.Name = "tabSettings";
			this.tabSettings.Size = new System.Drawing.Size(392, 336);
			this.tabSettings.TabIndex = 0;
			this.btnOK.Location = new System.Drawing.Point(244, 352);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(325, 352);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(408, 384);
			this.Controls.Add(this.tabSettings);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmCompany";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Company Settings";
			this.tabSettings.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
