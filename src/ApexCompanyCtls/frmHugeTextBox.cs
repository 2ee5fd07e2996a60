/*
 * Show opens the connection, gets the export text for the given export and batch, uses the
 * export's Interface as the window title, and then opens as an MDI child. Copy puts the text on
 * the clipboard, and Save writes it to a file named after the title by default.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using ApexBOs;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Shows the text an export produced for a batch of people, to copy or to save as a file.
	/// </summary>
	public class frmHugeTextBox : System.Windows.Forms.Form
	{
		private TextBox txtText;
		private Panel pnlButtons;
		private Button btnCopy;
		private Button btnSave;
		private Button btnClose;

		public frmHugeTextBox()
		{
			InitializeComponent();
		}

		public void Show(Form owner, SqlConnection connection, int exportID, int batchID)
		{
			connection.Open();
			try
			{
				txtText.Text = Exports.Text(connection, exportID, batchID);
				// The title also becomes the default file name in btnSave_Click.
				Text = Convert.ToString(Data.Scalar(connection, "SELECT Interface FROM Exports WHERE ID = @ID", "@ID", exportID));
			}
			finally
			{
				connection.Close();
			}
			MdiParent = owner;
			base.Show();
		}

		private void btnCopy_Click(object sender, EventArgs e)
		{
			// The true argument keeps the text on the clipboard after the application exits.
			Clipboard.SetDataObject(txtText.Text, true);
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			SaveFileDialog oDialog = new SaveFileDialog();
			oDialog.FileName = Text + ".txt";
			if (oDialog.ShowDialog(this) == DialogResult.OK)
			{
				// File.WriteAllText overwrites any existing file and writes UTF-8.
				File.WriteAllText(oDialog.FileName, txtText.Text);
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			this.txtText = new TextBox();
			this.pnlButtons = new Panel();
			this.btnCopy = new Button();
			this.btnSave = new Button();
			this.btnClose = new Button();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			this.txtText.Dock = DockStyle.Fill;
			this.txtText.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
			this.txtText.Multiline = true;
			this.txtText.Name = "txtText";
			this.txtText.ReadOnly = true;
			this.txtText.ScrollBars = ScrollBars.Both;
			this.txtText.WordWrap = false;
			this.btnCopy.Location = new System.Drawing.Point(8, 6);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(75, 23);
			this.btnCopy.Text = "&Copy";
			this.btnCopy.Click += new EventHandler(this.btnCopy_Click);
			this.btnSave.Location = new System.Drawing.Point(89, 6);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.Text = "&Save...";
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnClose.Location = new System.Drawing.Point(170, 6);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.Text = "Close";
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.pnlButtons.Controls.AddRange(new Control[] {this.btnCopy, this.btnSave, this.btnClose});
			this.pnlButtons.Dock = DockStyle.Bottom;
			this.pnlButtons.Height = 36;
			this.ClientSize = new System.Drawing.Size(520, 360);
			this.Controls.Add(this.txtText);
			this.Controls.Add(this.pnlButtons);
			this.Name = "frmHugeTextBox";
			this.ResumeLayout(false);
		}
	}
}
