/*
 * A text box with a Browse button that fills it from an open or save dialog. Every text change,
 * typed or picked, raises FileChanged.
 */
using System;
using System.Windows.Forms;

namespace ApexCompanyCtls
{
	/// <summary>
	/// A file's path, typed or picked with Browse: a file to read, or with Save a file to write.
	/// </summary>
	public class ctlFileBox : UserControl
	{
		private TextBox txtFile;
		private Button btnBrowse;
		public bool Save;
		public string Filter = "All files (*.*)|*.*";

		/// <summary>
		/// Raised when the path changes.
		/// </summary>
		public event EventHandler FileChanged;

		public ctlFileBox()
		{
			InitializeComponent();
		}

		public string FileName
		{
			// Trimmed on read, so callers never see surrounding spaces, though the box keeps them.
			get { return txtFile.Text.Trim(); }
			set { txtFile.Text = value; }
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			// Save chooses a SaveFileDialog, otherwise an OpenFileDialog. Both start at the
			// current path and use Filter.
			FileDialog oDialog = Save ? (FileDialog) new SaveFileDialog() : new OpenFileDialog();
			oDialog.FileName = FileName;
			oDialog.Filter = Filter;
			// Cancel leaves the path as it was; a pick sets the text and so raises FileChanged.
			if (oDialog.ShowDialog(this) == DialogResult.OK)
			{
				FileName = oDialog.FileName;
			}
		}

		private void txtFile_TextChanged(object sender, EventArgs e)
		{
			if (FileChanged != null)
			{
				FileChanged(this, e);
			}
		}

		private void InitializeComponent()
		{
			this.txtFile = new TextBox();
			this.btnBrowse = new Button();
			this.SuspendLayout();
			this.txtFile.Location = new System.Drawing.Point(0, 1);
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = new System.Drawing.Size(240, 20);
			this.txtFile.TabIndex = 0;
			this.txtFile.TextChanged += new EventHandler(this.txtFile_TextChanged);
			this.btnBrowse.Location = new System.Drawing.Point(246, 0);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(75, 23);
			this.btnBrowse.TabIndex = 1;
			this.btnBrowse.Text = "B&rowse...";
			this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
			this.Controls.AddRange(new Control[] {this.txtFile, this.btnBrowse});
			this.Name = "ctlFileBox";
			this.Size = new System.Drawing.Size(321, 23);
			this.ResumeLayout(false);
		}
	}
}
