/*
 * Asks for a target path, suggesting one built from the database name and today's date. It then
 * runs BACKUP DATABASE on the server for the open database and reports the outcome.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseCtls;
using ApexBOs;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Backs up the open database: asks for the file, then has the server write a copy of the
	/// database there. A file named without a folder goes to the server's backup folder.
	/// </summary>
	public class frmBackup : System.Windows.Forms.Form
	{
		private Label lblFile;
		private ctlFileBox ctlFile;
		private Button btnOK;
		private Button btnCancel;
		private SqlConnection m_oConnection;

		public frmBackup()
		{
			InitializeComponent();
		}

		public void Start(SqlConnection connection, Form owner)
		{
			m_oConnection = connection;
			// The suggestion is the database name, then "-Backup-", then the date as yyyy-MM-dd,
			// then ".db".
			ctlFile.FileName = connection.Database + "-Backup-" + DateTime.Today.ToString("yyyy-MM-dd") + ".db";
			ShowDialog(owner);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string tFile = ctlFile.FileName;
			// The connection must be closed on entry; it is opened for this one statement and
			// always closed again.
			m_oConnection.Open();
			try
			{
				// The path goes in as a parameter and is resolved on the server, not on this
				// machine.
				Data.Execute(m_oConnection, "BACKUP DATABASE [" + m_oConnection.Database + "] TO DISK = @File", "@File", tFile);
			}
			catch (Exception ex)
			{
				StandardMsgs.Warn(this, "The database was not backed up: " + ex.Message, this.Text);
				// After a failure the dialog stays open for another try, and finally still closes
				// the connection.
				return;
			}
			finally
			{
				m_oConnection.Close();
			}
			StandardMsgs.Inform(this, "The database is backed up to " + tFile + ".", this.Text);
			// The dialog closes only after a successful backup.
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblFile = new Label();
			this.ctlFile = new ctlFileBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lblFile.Location = new System.Drawing.Point(8, 12);
			this.lblFile.Size = new System.Drawing.Size(80, 16);
			this.lblFile.Text = "&Back up to:";
			this.ctlFile.Location = new System.Drawing.Point(88, 7);
			this.ctlFile.Name = "ctlFile";
			this.ctlFile.Save = true;
			this.ctlFile.TabIndex = 1;
			this.btnOK.Location = new System.Drawing.Point(253, 44);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(334, 44);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(418, 76);
			this.Controls.AddRange(new Control[] {this.lblFile, this.ctlFile, this.btnOK, this.btnCancel});
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBackup";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Back Up Database";
			this.ResumeLayout(false);
		}
	}
}
