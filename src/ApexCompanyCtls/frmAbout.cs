/*
 * A fixed-size dialog whose four labels are filled from CompanySettings and the version string
 * just before it is shown.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBOs;
using ApexHRClasses;

namespace ApexCompanyCtls
{
	/// <summary>
	/// About the program and its registration: product, version, company and the key as the
	/// company row stores it.
	/// </summary>
	public class frmAbout : System.Windows.Forms.Form
	{
		private Label lblProduct;
		private Label lblVersion;
		private Label lblCompany;
		private Label lblKey;
		private Button btnOK;

		public frmAbout()
		{
			InitializeComponent();
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, CompanySettings companySettings, UserSettings userSettings, string version)
		{
			// The labels are set on every call, so one instance can be shown again with fresh
			// values.
			lblProduct.Text = "Instant " + companySettings.Product;
			lblVersion.Text = "Version " + version;
			lblCompany.Text = "Registered to: " + companySettings.Company;
			lblKey.Text = "Key: " + companySettings.Key;
			return base.ShowDialog(owner);
		}

		/// <summary>
		/// Lays out the labels and a single OK button that is both accept and cancel button, so
		/// Enter and Esc both close the box.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblProduct = new Label();
			this.lblVersion = new Label();
			this.lblCompany = new Label();
			this.lblKey = new Label();
			this.btnOK = new Button();
			this.SuspendLayout();
			this.lblProduct.Font = new System.Drawing.Font(this.Font.FontFamily, 12, System.Drawing.FontStyle.Bold);
			this.lblProduct.Location = new System.Drawing.Point(12, 12);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(300, 24);
			this.lblVersion.Location = new System.Drawing.Point(12, 44);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(300, 18);
			this.lblCompany.Location = new System.Drawing.Point(12, 68);
			this.lblCompany.Name = "lblCompany";
			this.lblCompany.Size = new System.Drawing.Size(300, 18);
			this.lblKey.Location = new System.Drawing.Point(12, 92);
			this.lblKey.Name = "lblKey";
			this.lblKey.Size = new System.Drawing.Size(300, 18);
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(232, 120);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.Text = "OK";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(324, 154);
			this.Controls.AddRange(new Control[] { this.lblProduct, this.lblVersion, this.lblCompany, this.lblKey, this.btnOK });
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAbout";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "About";
			this.ResumeLayout(false);
		}
	}
}
