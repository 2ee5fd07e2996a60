/*
 * Shows a sign-on dialog filled from the user's settings, builds a connection string from the
 * typed server and database plus either Windows authentication or a login and password, and tests
 * it by opening and closing the caller's connection. Only a successful open writes the choices
 * back into the settings and closes the dialog with OK. A failure restores the connection's
 * previous string and shows the error in red. The password is never written to the settings; it is
 * read only through Password.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexHRClasses;

namespace ApexSecurity
{
	/// <summary>
	/// Signs the user on to a database: the server, the database, and either the Windows user
	/// or a login and password.
	/// </summary>
	public class frmLogon : Form
	{
		private Label lblServer;
		private TextBox txtServer;
		private Label lblDatabase;
		private TextBox txtDatabase;
		private CheckBox chkSSPI;
		private Label lblLogin;
		private TextBox txtLogin;
		private Label lblPassword;
		private TextBox txtPassword;
		private Label lblMessage;
		private Button btnConnect;
		private Button btnCancel;
		/// <summary>
		/// The caller's connection: it keeps the new connection string on success and gets its old
		/// one back on failure.
		/// </summary>
		private SqlConnection m_oConnection;
		private UserSettings m_oUserSettings;

		public frmLogon()
		{
			InitializeComponent();
		}

		public string Password
		{
			get { return txtPassword.Text; }
		}

		/// <summary>
		/// True when the user signs on as the Windows user.
		/// </summary>
		public bool SSPI
		{
			get { return chkSSPI.Checked; }
		}

		/// <summary>
		/// True once the connection, set to the chosen database, has opened; the choices are then
		/// kept in the user's settings.
		/// </summary>
		public bool ShowDialog(IWin32Window owner, SqlConnection connection, string database, UserSettings userSettings)
		{
			m_oConnection = connection;
			m_oUserSettings = userSettings;
			// The database comes from the caller, not the settings, although a successful connect
			// writes it into userSettings.Database.
			txtServer.Text = userSettings.Server;
			txtDatabase.Text = database;
			// Setting Checked raises CheckedChanged only when the value changes, so the login
			// boxes start enabled and are greyed here only when the saved setting is SSPI.
			chkSSPI.Checked = userSettings.SSPI;
			txtLogin.Text = userSettings.Login;
			// OK is set only by btnConnect_Click, so Cancel, Escape and the close box all give
			// false.
			return base.ShowDialog(owner) == DialogResult.OK;
		}

		private void btnConnect_Click(object sender, EventArgs e)
		{
			// Example: server S, database D and SSPI unticked give "Data Source=S;Initial
			// Catalog=D;User ID=login;Password=pw".
			string tConnection = "Data Source=" + txtServer.Text + ";Initial Catalog=" + txtDatabase.Text + ";" +
				(chkSSPI.Checked ? "Integrated Security=SSPI" : "User ID=" + txtLogin.Text + ";Password=" + txtPassword.Text);
			string tOld = m_oConnection.ConnectionString;
			try
			{
				m_oConnection.ConnectionString = tConnection;
				// The open is the test; closing straight away hands the connection back closed.
				m_oConnection.Open();
				m_oConnection.Close();
			}
			catch (Exception ex)
			{
				// Any exception, including a malformed string rejected by the ConnectionString
				// setter, restores the old string and keeps the dialog open for another try.
				m_oConnection.ConnectionString = tOld;
				lblMessage.Text = "Could not connect: " + ex.Message;
				return;
			}
			m_oUserSettings.Server = txtServer.Text;
			m_oUserSettings.Database = txtDatabase.Text;
			m_oUserSettings.SSPI = chkSSPI.Checked;
			m_oUserSettings.Login = txtLogin.Text;
			// Setting DialogResult closes the modal dialog, so ShowDialog returns true.
			DialogResult = DialogResult.OK;
		}

		private void chkSSPI_CheckedChanged(object sender, EventArgs e)
		{
			txtLogin.Enabled = !chkSSPI.Checked;
			txtPassword.Enabled = !chkSSPI.Checked;
		}

		private void InitializeComponent()
		{
			this.lblServer = new Label();
			this.txtServer = new TextBox();
			this.lblDatabase = new Label();
			this.txtDatabase = new TextBox();
			this.chkSSPI = new CheckBox();
			this.lblLogin = new Label();
			this.txtLogin = new TextBox();
			this.lblPassword = new Label();
			this.txtPassword = new TextBox();
			this.lblMessage = new Label();
			this.btnConnect = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lblServer.Location = new System.Drawing.Point(8, 12);
			this.lblServer.Size = new System.Drawing.Size(90, 16);
			this.lblServer.Text = "&Server:";
			this.txtServer.Location = new System.Drawing.Point(104, 8);
			this.txtServer.Name = "txtServer";
			this.txtServer.Size = new System.Drawing.Size(200, 20);
			this.txtServer.TabIndex = 1;
			this.lblDatabase.Location = new System.Drawing.Point(8, 40);
			this.lblDatabase.Size = new System.Drawing.Size(90, 16);
			this.lblDatabase.Text = "&Database:";
			this.txtDatabase.Location = new System.Drawing.Point(104, 36);
			this.txtDatabase.Name = "txtDatabase";
			this.txtDatabase.Size = new System.Drawing.Size(200, 20);
			this.txtDatabase.TabIndex = 3;
			this.chkSSPI.Location = new System.Drawing.Point(104, 62);
			this.chkSSPI.Name = "chkSSPI";
			this.chkSSPI.Size = new System.Drawing.Size(200, 20);
			this.chkSSPI.TabIndex = 4;
			this.chkSSPI.Text = "Use &Windows authentication";
			this.chkSSPI.CheckedChanged += new EventHandler(this.chkSSPI_CheckedChanged);
			this.lblLogin.Location = new System.Drawing.Point(8, 92);
			this.lblLogin.Size = new System.Drawing.Size(90, 16);
			this.lblLogin.Text = "&Login:";
			this.txtLogin.Location = new System.Drawing.Point(104, 88);
			this.txtLogin.Name = "txtLogin";
			this.txtLogin.Size = new System.Drawing.Size(200, 20);
			this.txtLogin.TabIndex = 6;
			this.lblPassword.Location = new System.Drawing.Point(8, 120);
			this.lblPassword.Size = new System.Drawing.Size(90, 16);
			this.lblPassword.Text = "&Password:";
			this.txtPassword.Location = new System.Drawing.Point(104, 116);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(200, 20);
			this.txtPassword.TabIndex = 8;
			this.lblMessage.ForeColor = System.Drawing.Color.Red;
			this.lblMessage.Location = new System.Drawing.Point(8, 144);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(296, 44);
			this.btnConnect.Location = new System.Drawing.Point(148, 192);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(75, 23);
			this.btnConnect.TabIndex = 9;
			this.btnConnect.Text = "&Connect";
			this.btnConnect.Click += new EventHandler(this.btnConnect_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(229, 192);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			this.AcceptButton = this.btnConnect;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(314, 224);
			this.Controls.AddRange(new Control[] {
				this.lblServer, this.txtServer, this.lblDatabase, this.txtDatabase, this.chkSSPI,
				this.lblLogin, this.txtLogin, this.lblPassword, this.txtPassword, this.lblMessage,
				this.btnConnect, this.btnCancel});
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLogon";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Connect to Database";
			this.ResumeLayout(false);
		}
	}
}
