/*
 * Dialog that collects a new person's six name parts and hands them, trimmed, to the caller's
 * insert delegate, keeping the ID it returns. Open it through the ShowDialog overload with a
 * delegate, since the OK click calls the delegate that overload stores. OK stays disabled until
 * the last name has non-blank text.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// Asks for a new person's name and adds the person through the caller's delegate.
	/// </summary>
	public class frmPersonAdd : Form
	{
		private int m_iPersonID;
		private SqlConnection m_oConnection;
		private InsertPersonDelegate m_fnInsertPerson;
		private TextBox txtTitle;
		private TextBox txtFirst;
		private TextBox txtMiddle;
		private TextBox txtLast;
		private TextBox txtSuffix;
		private TextBox txtCredentials;
		private Button btnOK;
		private Button btnCancel;

		public frmPersonAdd()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The person added; valid after an OK result.
		/// </summary>
		public int PersonID
		{
			get { return m_iPersonID; }
		}

		/// <summary>
		/// Collects the name fields and calls fnInsertPerson, with the connection closed, to add
		/// the person. OK means PersonID holds the new person.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, string caption, InsertPersonDelegate fnInsertPerson)
		{
			m_oConnection = connection;
			m_fnInsertPerson = fnInsertPerson;
			Text = caption;
			return base.ShowDialog(owner);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The delegate's return value becomes PersonID. The OK result is set only after the
			// call returns.
			m_iPersonID = m_fnInsertPerson(txtTitle.Text.Trim(), txtFirst.Text.Trim(), txtMiddle.Text.Trim(),
				txtLast.Text.Trim(), txtSuffix.Text.Trim(), txtCredentials.Text.Trim());
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// A person is added only with a last name.
		/// </summary>
		private void txtLast_TextChanged(object sender, EventArgs e)
		{
			btnOK.Enabled = txtLast.Text.Trim().Length > 0;
		}

		private void InitializeComponent()
		{
			this.txtTitle = new TextBox();
			this.txtFirst = new TextBox();
			this.txtMiddle = new TextBox();
			this.txtLast = new TextBox();
			this.txtSuffix = new TextBox();
			this.txtCredentials = new TextBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			AddField("&Title", this.txtTitle, 0, 20);
			AddField("&First Name", this.txtFirst, 1, 50);
			AddField("&Middle Name", this.txtMiddle, 2, 50);
			AddField("&Last Name", this.txtLast, 3, 50);
			AddField("&Suffix", this.txtSuffix, 4, 20);
			AddField("&Credentials", this.txtCredentials, 5, 50);
			this.txtLast.TextChanged += new EventHandler(this.txtLast_TextChanged);
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(128, 176);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 20;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(216, 176);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 21;
			this.btnCancel.Text = "Cancel";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(308, 210);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPersonAdd";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		/// <summary>
		/// One row of the form: a label and its text box.
		/// </summary>
		private void AddField(string caption, TextBox textBox, int row, int maxLength)
		{
			Label oLabel = new Label();
			// Rows are 26 pixels apart, and each label sits 4 pixels below its box's top. For
			// example, row 3 (last name) puts the label at y 90 and the box at y 86, with tab
			// indexes 6 and 7.
			oLabel.Location = new System.Drawing.Point(8, 12 + row * 26);
			oLabel.Size = new System.Drawing.Size(80, 16);
			oLabel.TabIndex = row * 2;
			oLabel.Text = caption;
			textBox.Location = new System.Drawing.Point(96, 8 + row * 26);
			textBox.MaxLength = maxLength;
			// For example, "&First Name" yields "txtFirst".
			textBox.Name = "txt" + caption.Replace("&", "").Replace(" Name", "");
			textBox.Size = new System.Drawing.Size(200, 20);
			textBox.TabIndex = row * 2 + 1;
			this.Controls.Add(oLabel);
			this.Controls.Add(textBox);
		}
	}
}
