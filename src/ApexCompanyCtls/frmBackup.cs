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
		private TextBox txtFile;
		private Button btnBrowse;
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
			txtFile.Text = connection.Database + "-Backup-" + DateTime.Today.ToString("yyyy-MM-dd") + ".db";
			ShowDialog(owner);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			string tFile = txtFile.Text.Trim();
			m_oConnection.Open();
			try
			{
				Data.Execute(m_oConnection, "BACKUP DATABASE [" + m_oConnection.Database + "] TO DISK = @File", "@File", tFile);
			}
			catch (Exception ex)
			{
				StandardMsgs.Warn(this, "The database was not backed up: " + ex.Message, this.Text);
				return;
			}
			finally
			{
				m_oConnection.Close();
			}
			StandardMsgs.Inform(this, "The database is backed up to " + tFile + ".", this.Text);
			DialogResult = DialogResult.OK;
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			SaveFileDialog oDialog = new SaveFileDialog();
			oDialog.FileName = txtFile.Text;
			if (oDialog.ShowDialog(this) == DialogResult.OK)
			{
				txtFile.Text = oDialog.FileName;
			}
		}

		private void InitializeComponent()
		{
			this.lblFile = new Label();
			this.txtFile = new TextBox();
			this.btnBrowse = new Button();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lblFile.Location = new System.Drawing.Point(8, 12);
			this.lblFile.Size = new System.Drawing.Size(80, 16);
			this.lblFile.Text = "&Back up to:";
			this.txtFile.Location = new System.Drawing.Point(88, 8);
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = new System.Drawing.Size(240, 20);
			this.txtFile.TabIndex = 1;
			this.btnBrowse.Location = new System.Drawing.Point(334, 7);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(75, 23);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "B&rowse...";
			this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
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
			this.Controls.AddRange(new Control[] {this.lblFile, this.txtFile, this.btnBrowse, this.btnOK, this.btnCancel});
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
