/*
 * Reads a comma-separated file into rows of strings and lets the user map each header column to a
 * People column. It then inserts every data row as a person within one Data.InTransaction call.
 * ShowDialog must load the field list first, because ctlFile_FileChanged builds one combo per
 * column from it. Mapping then reads those combos back by their position in the panel. Every last
 * name is checked before any insert, and a conversion failure is reported with its row number.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ApexBaseCtls;
using ApexBOs;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Imports employees from a comma-separated file whose first row names its columns: each
	/// column is mapped to a person field (or skipped), then every row becomes an active
	/// employee. DialogResult is OK when they were imported; a row without a last name imports
	/// nothing.
	/// </summary>
	public class frmEmployeeImport : System.Windows.Forms.Form
	{
		private Label lblFile;
		private ctlFileBox ctlFile;
		private Label lblMap;
		private Panel pnlMap;
		private Button btnOK;
		private Button btnCancel;
		private SqlConnection m_oConnection;
		/// <summary>
		/// People columns from PeopleFields.Columns. Combo item i+1 is m_rgFields[i], and item 0 is
		/// (skip).
		/// </summary>
		private DataColumn[] m_rgFields;
		/// <summary>
		/// One string[] per non-blank line, header first, so data rows start at index 1.
		/// </summary>
		private ArrayList m_rgRows = new ArrayList();

		public frmEmployeeImport()
		{
			InitializeComponent();
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			m_oConnection = connection;
			m_oConnection.Open();
			try
			{
				m_rgFields = PeopleFields.Columns(m_oConnection);
			}
			finally
			{
				m_oConnection.Close();
			}
			return base.ShowDialog(owner);
		}

		/// <summary>
		/// Reads the file and offers a field for each of its columns, the one of the same name
		/// (spaces aside) picked.
		/// </summary>
		private void ctlFile_FileChanged(object sender, EventArgs e)
		{
			// Cleared first, so a missing or empty file leaves no mapping. Mapping then returns an
			// empty array, and OK asks for the last-name column.
			pnlMap.Controls.Clear();
			m_rgRows.Clear();
			if (!File.Exists(ctlFile.FileName))
			{
				return;
			}
			// Blank lines are dropped, so warnings count non-blank lines only. With a blank line
			// between the header and the first record, that record is reported as row 2.
			foreach (string tLine in File.ReadAllLines(ctlFile.FileName))
			{
				if (tLine.Trim().Length > 0)
				{
					m_rgRows.Add(SplitLine(tLine));
				}
			}
			string[] rgHeader = m_rgRows.Count == 0 ? new string[0] : (string[]) m_rgRows[0];
			for (int i = 0; i < rgHeader.Length; i++)
			{
				Label oColumn = new Label();
				oColumn.Location = new System.Drawing.Point(4, i * 26 + 4);
				oColumn.Size = new System.Drawing.Size(150, 16);
				oColumn.Text = rgHeader[i];
				ComboBox oField = new ComboBox();
				oField.DropDownStyle = ComboBoxStyle.DropDownList;
				oField.Location = new System.Drawing.Point(160, i * 26);
				oField.Name = "cboField" + i;
				oField.Size = new System.Drawing.Size(180, 21);
				oField.Items.Add("(skip)");
				oField.SelectedIndex = 0;
				foreach (DataColumn oPersonField in m_rgFields)
				{
					oField.Items.Add(oPersonField.ColumnName);
					// Matching ignores case and the header's spaces, so a header of Last Name
					// picks LastName.
					if (string.Compare(oPersonField.ColumnName, rgHeader[i].Replace(" ", ""), true) == 0)
					{
						oField.SelectedIndex = oField.Items.Count - 1;
					}
				}
				// Label before combo: Mapping relies on column i's combo being control 2i+1.
				pnlMap.Controls.Add(oColumn);
				pnlMap.Controls.Add(oField);
			}
		}

		/// <summary>
		/// One line's values: commas separate them; a value in double quotes may hold commas and
		/// doubled quotes.
		/// </summary>
		private static string[] SplitLine(string line)
		{
			ArrayList rgValues = new ArrayList();
			StringBuilder oValue = new StringBuilder();
			bool fQuoted = false;
			for (int i = 0; i < line.Length; i++)
			{
				char c = line[i];
				// Inside quotes, a doubled quote yields one quote and skips the second. Any other
				// quote toggles quoting and is dropped. For example, "a ""b"", c",d gives a "b", c
				// and d.
				if (c == '"' && fQuoted && i + 1 < line.Length && line[i + 1] == '"')
				{
					oValue.Append(c);
					i++;
				}
				else if (c == '"')
				{
					fQuoted = !fQuoted;
				}
				else if (c == ',' && !fQuoted)
				{
					// Trimming removes spaces around each value, even inside quotes.
					rgValues.Add(oValue.ToString().Trim());
					oValue.Length = 0;
				}
				else
				{
					oValue.Append(c);
				}
			}
			// The last value is added after the loop, so a line ending in a comma gets an empty
			// last value.
			rgValues.Add(oValue.ToString().Trim());
			return (string[]) rgValues.ToArray(typeof(string));
		}

		/// <summary>
		/// The field mapped to each column, or null for a skipped one.
		/// </summary>
		private DataColumn[] Mapping()
		{
			DataColumn[] rgMap = new DataColumn[pnlMap.Controls.Count / 2];
			for (int i = 0; i < rgMap.Length; i++)
			{
				int iField = ((ComboBox) pnlMap.Controls[2 * i + 1]).SelectedIndex;
				// Index 0 is (skip); index 3 maps to m_rgFields[2].
				rgMap[i] = iField > 0 ? m_rgFields[iField - 1] : null;
			}
			return rgMap;
		}

		/// <summary>
		/// Checks that every row has a last name, then adds all the rows in one transaction.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			DataColumn[] rgMap = Mapping();
			// Finds the first column mapped to LastName; every data row must have a non-empty
			// value there.
			int iLast = Array.FindIndex(rgMap, delegate(DataColumn o) { return o != null && o.ColumnName == "LastName"; });
			if (iLast < 0)
			{
				StandardMsgs.Warn(this, "Pick the column that holds the last names first.", this.Text);
				return;
			}
			for (int iRow = 1; iRow < m_rgRows.Count; iRow++)
			{
				string[] rgValues = (string[]) m_rgRows[iRow];
				if (iLast >= rgValues.Length || rgValues[iLast].Length == 0)
				{
					StandardMsgs.Warn(this, "Row " + (iRow + 1) + " of the file has no last name. Nothing was imported.", this.Text);
					return;
				}
			}
			// Declared outside the delegate so the catch can name the row being added when
			// conversion failed.
			int iCurrentRow = 0;
			try
			{
				Data.InTransaction(m_oConnection, delegate(SqlTransaction oTransaction)
				{
					for (iCurrentRow = 1; iCurrentRow < m_rgRows.Count; iCurrentRow++)
					{
						AddPerson(oTransaction, rgMap, (string[]) m_rgRows[iCurrentRow]);
					}
				});
			}
			catch (FormatException ex)
			{
				// The FormatException comes from Convert.ChangeType in AddPerson, for example abc
				// in a numeric column.
				StandardMsgs.Warn(this, "Row " + (iCurrentRow + 1) + " of the file: " + ex.Message + " Nothing was imported.", this.Text);
				return;
			}
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Adds one active employee with the row's mapped values.
		/// </summary>
		private static void AddPerson(SqlTransaction transaction, DataColumn[] map, string[] values)
		{
			Hashtable oValues = new Hashtable();
			// RoleMask 1 and ActiveEmployee 1 are always written, so every row becomes an active
			// employee.
			string tColumns = "RoleMask, ActiveEmployee";
			string tParameters = "1, 1";
			ArrayList rgArgs = new ArrayList();
			for (int i = 0; i < map.Length && i < values.Length; i++)
			{
				// Empty values and repeat mappings are skipped: the first non-empty value for a
				// field wins, and a field with none is left out of the INSERT.
				if (map[i] != null && values[i].Length > 0 && !oValues.ContainsKey(map[i].ColumnName))
				{
					oValues[map[i].ColumnName] = values[i];
					tColumns += ", " + map[i].ColumnName;
					// Parameters are named by column index, so column 3 becomes @P3, and names
					// stay unique when columns are skipped.
					tParameters += ", @P" + i;
					rgArgs.Add("@P" + i);
					// A boolean is true only for 1, true or yes in any case. Other types go
					// through Convert.ChangeType.
					rgArgs.Add(map[i].DataType == typeof(bool) ? (object) (values[i] == "1" || string.Compare(values[i], "true", true) == 0 || string.Compare(values[i], "yes", true) == 0)
						: Convert.ChangeType(values[i], map[i].DataType));
				}
			}
			string[] rgName = new string[4];
			string[] rgNameFields = new string[] {"FirstName", "MiddleName", "LastName", "Suffix"};
			for (int i = 0; i < 4; i++)
			{
				// A name part missing from the row becomes an empty string, because
				// Convert.ToString of null gives an empty string.
				rgName[i] = Convert.ToString(oValues[rgNameFields[i]]);
			}
			rgArgs.AddRange(new object[] {"@ListAs", People.GetListAs(rgName[0], rgName[1], rgName[2], rgName[3]), "@FullName", People.GetFullName(rgName[0], rgName[1], rgName[2], rgName[3])});
			Data.Execute(transaction, "INSERT INTO People (" + tColumns + ", ListAs, FullName) VALUES (" + tParameters + ", @ListAs, @FullName)", rgArgs.ToArray());
		}

		private void InitializeComponent()
		{
			this.lblFile = new Label();
			this.ctlFile = new ctlFileBox();
			this.lblMap = new Label();
			this.pnlMap = new Panel();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lblFile.Location = new System.Drawing.Point(8, 12);
			this.lblFile.Size = new System.Drawing.Size(40, 16);
			this.lblFile.Text = "&File:";
			this.ctlFile.Filter = "Comma-separated files (*.csv;*.txt)|*.csv;*.txt|All files (*.*)|*.*";
			this.ctlFile.Location = new System.Drawing.Point(48, 7);
			this.ctlFile.Name = "ctlFile";
			this.ctlFile.TabIndex = 1;
			this.ctlFile.FileChanged += new EventHandler(this.ctlFile_FileChanged);
			this.lblMap.Location = new System.Drawing.Point(8, 40);
			this.lblMap.Size = new System.Drawing.Size(360, 16);
			this.lblMap.Text = "The file's columns (first row) and the person field each goes to:";
			this.pnlMap.AutoScroll = true;
			this.pnlMap.BorderStyle = BorderStyle.Fixed3D;
			this.pnlMap.Location = new System.Drawing.Point(8, 60);
			this.pnlMap.Name = "pnlMap";
			this.pnlMap.Size = new System.Drawing.Size(361, 220);
			this.pnlMap.TabIndex = 4;
			this.btnOK.Location = new System.Drawing.Point(213, 290);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "&Import";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(294, 290);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(378, 322);
			this.Controls.AddRange(new Control[] {this.lblFile, this.ctlFile, this.lblMap, this.pnlMap, this.btnOK, this.btnCancel});
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEmployeeImport";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Import Employees";
			this.ResumeLayout(false);
		}
	}
}
