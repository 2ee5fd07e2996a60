/*
 * ShowDialog fills the department and person combos. OK reads the template, picks the people, and
 * loads each person's PeopleFields row. Every «column name» placeholder is then replaced with that
 * person's value, with dates in short date format.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;
using ApexHRClasses;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Mail merge: a letter template, a text file whose «FieldName» placeholders name person
	/// fields, is filled in for one person, a department's active employees or all of them. The
	/// letters go, a form feed between them, to one file beside the template, which the system
	/// then opens. The word processor is another program; the logon it was given is not needed.
	/// </summary>
	public class frmMailMergeOptions : System.Windows.Forms.Form
	{
		private Label lblTemplate;
		private ctlFileBox ctlTemplate;
		private GroupBox grpPeople;
		private RadioButton rbAll;
		private RadioButton rbDepartment;
		private ctlAxCombo cboDepartment;
		private RadioButton rbPerson;
		private ctlAxCombo cboPerson;
		private Button btnOK;
		private Button btnCancel;
		private SqlConnection m_oConnection;

		public frmMailMergeOptions()
		{
			InitializeComponent();
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, bool sspi, string password, ApexHelp help)
		{
			m_oConnection = connection;
			m_oConnection.Open();
			try
			{
				cboDepartment.AddItems(Departments.ListAsListItems(m_oConnection));
				cboPerson.AddItems(Employees.List(m_oConnection, ListEmployeesEvenWhenInactiveEnum.EvenWhenInactive));
			}
			finally
			{
				m_oConnection.Close();
			}
			return base.ShowDialog(owner);
		}

		/// <summary>
		/// Writes the merged letters and opens them.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			string tTemplate = ctlTemplate.FileName;
			if (!File.Exists(tTemplate))
			{
				StandardMsgs.Warn(this, "Pick the letter template, a text file, first.", this.Text);
				return;
			}
			string tLetter = File.ReadAllText(tTemplate);
			StringBuilder oLetters = new StringBuilder();
			m_oConnection.Open();
			try
			{
				// One person gives a single item, which is null if none is picked. A department
				// gives ListInDepartment for the selected department. Otherwise Employees.List is
				// used.
				ListItem[] rgPeople = rbPerson.Checked ? new ListItem[] {(ListItem) cboPerson.SelectedItem}
					: rbDepartment.Checked ? Employees.ListInDepartment(m_oConnection, cboDepartment.SelectedInt, true) : Employees.List(m_oConnection, true);
				foreach (ListItem oPerson in rgPeople)
				{
					// Skips the null item of the one-person case; the file is then written empty.
					if (oPerson == null)
					{
						continue;
					}
					string tMerged = tLetter;
					DataRow oRow = PeopleFields.Select(m_oConnection, oPerson.Key);
					foreach (DataColumn oField in oRow.Table.Columns)
					{
						object oValue = oRow[oField];
						// Only exact «ColumnName» matches are replaced, and any placeholder naming
						// no column stays as written. DBNull becomes an empty string.
						tMerged = tMerged.Replace("«" + oField.ColumnName + "»", oValue is DateTime ? ((DateTime) oValue).ToShortDateString() : Convert.ToString(oValue));
					}
					// The form feed goes only between letters, so three people give letter, \f,
					// letter, \f, letter.
					oLetters.Append(oLetters.Length > 0 ? "\f" : "").Append(tMerged);
				}
			}
			finally
			{
				m_oConnection.Close();
			}
			// The name is built from the template's name: "letter.txt" becomes "letter merged.txt"
			// in the same folder, and an existing file of that name is overwritten.
			string tMergedFile = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(tTemplate)), Path.GetFileNameWithoutExtension(tTemplate) + " merged" + Path.GetExtension(tTemplate));
			File.WriteAllText(tMergedFile, oLetters.ToString());
			Browser.Open(tMergedFile);
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblTemplate = new Label();
			this.ctlTemplate = new ctlFileBox();
			this.grpPeople = new GroupBox();
			this.rbAll = new RadioButton();
			this.rbDepartment = new RadioButton();
			this.cboDepartment = new ctlAxCombo();
			this.rbPerson = new RadioButton();
			this.cboPerson = new ctlAxCombo();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.grpPeople.SuspendLayout();
			this.SuspendLayout();
			this.lblTemplate.Location = new System.Drawing.Point(8, 12);
			this.lblTemplate.Size = new System.Drawing.Size(80, 16);
			this.lblTemplate.Text = "&Template:";
			this.ctlTemplate.Filter = "Text files (*.txt)|*.txt|All files (*.*)|*.*";
			this.ctlTemplate.Location = new System.Drawing.Point(88, 7);
			this.ctlTemplate.Name = "ctlTemplate";
			this.ctlTemplate.TabIndex = 1;
			this.rbAll.Checked = true;
			this.rbAll.Location = new System.Drawing.Point(12, 20);
			this.rbAll.Name = "rbAll";
			this.rbAll.Size = new System.Drawing.Size(200, 20);
			this.rbAll.Text = "&All active employees";
			this.rbDepartment.Location = new System.Drawing.Point(12, 48);
			this.rbDepartment.Name = "rbDepartment";
			this.rbDepartment.Size = new System.Drawing.Size(150, 20);
			this.rbDepartment.Text = "Active in &department:";
			this.cboDepartment.Location = new System.Drawing.Point(168, 47);
			this.cboDepartment.Name = "cboDepartment";
			this.cboDepartment.Size = new System.Drawing.Size(220, 21);
			this.rbPerson.Location = new System.Drawing.Point(12, 76);
			this.rbPerson.Name = "rbPerson";
			this.rbPerson.Size = new System.Drawing.Size(150, 20);
			this.rbPerson.Text = "One &person:";
			this.cboPerson.Location = new System.Drawing.Point(168, 75);
			this.cboPerson.Name = "cboPerson";
			this.cboPerson.Size = new System.Drawing.Size(220, 21);
			this.grpPeople.Controls.AddRange(new Control[] {this.rbAll, this.rbDepartment, this.cboDepartment, this.rbPerson, this.cboPerson});
			this.grpPeople.Location = new System.Drawing.Point(8, 40);
			this.grpPeople.Size = new System.Drawing.Size(401, 108);
			this.grpPeople.TabIndex = 3;
			this.grpPeople.Text = "Letters for";
			this.btnOK.Location = new System.Drawing.Point(253, 158);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "&Merge";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(334, 158);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(418, 190);
			this.Controls.AddRange(new Control[] {this.lblTemplate, this.ctlTemplate, this.grpPeople, this.btnOK, this.btnCancel});
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMailMergeOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Mail Merge";
			this.ResumeLayout(false);
		}
	}
}
