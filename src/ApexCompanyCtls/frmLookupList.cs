using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexCompanyCtls
{
	/// <summary>
	/// The one dialog that edits a company lookup list: it lists the table's entries, adds,
	/// changes and deletes them, and signals the sync it was given after each change. A subclass
	/// says its table, its caption and the People column that holds the list's IDs (an entry that
	/// people still have is not deleted); Positions and Holidays add their columns through
	/// m_rgExtraColumns, AddField and the virtual methods below.
	/// </summary>
	public class frmLookupList : Form
	{
		protected ListView lvwItems;
		protected ColumnHeader colName;
		protected Panel pnlEdit;
		private Label lblName;
		private TextBox txtName;
		private Panel pnlButtons;
		private Button btnAdd;
		private Button btnChange;
		private Button btnDelete;
		private Button btnClose;
		private SqlConnection m_oConnection;
		private RequerySync m_oSync;
		private string m_tTable;
		private string m_tPeopleColumn;
		/// <summary>
		/// The table's columns besides ID and Name, in the order of ExtraValues.
		/// </summary>
		protected string[] m_rgExtraColumns = new string[0];
		protected string m_tOrderBy = "Name";

		protected frmLookupList(string table, string caption, string peopleColumn)
		{
			m_tTable = table;
			m_tPeopleColumn = peopleColumn;
			InitializeComponent();
			this.Text = caption;
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			return ShowDialog(owner, connection, null);
		}

		/// <summary>
		/// Signals sync, where given, when the list changed.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, RequerySync sync)
		{
			LoadList(connection, sync);
			return base.ShowDialog(owner);
		}

		/// <summary>
		/// Shows the list modeless, as a window of the main window.
		/// </summary>
		public void Show(Form owner, SqlConnection connection, RequerySync sync)
		{
			LoadList(connection, sync);
			this.MdiParent = owner;
			base.Show();
		}

		//----- The hooks of the lists with more columns than a name.

		/// <summary>
		/// Fills the choices of the extra fields; the connection is open.
		/// </summary>
		protected virtual void LoadChoices(SqlConnection connection)
		{
		}

		/// <summary>
		/// The texts of a row's extra columns in the list.
		/// </summary>
		protected virtual string[] ExtraTexts(DataRow row)
		{
			return new string[0];
		}

		/// <summary>
		/// Shows a row's extra columns in their fields.
		/// </summary>
		protected virtual void ShowExtras(DataRow row)
		{
		}

		/// <summary>
		/// The values of the extra fields, in the order of m_rgExtraColumns.
		/// </summary>
		protected virtual object[] ExtraValues()
		{
			return new object[0];
		}

		/// <summary>
		/// Removes what hangs on the entry that is being deleted; the connection is open.
		/// </summary>
		protected virtual void Deleting(SqlConnection connection, int id)
		{
		}

		/// <summary>
		/// Adds a labelled field under the name field.
		/// </summary>
		protected void AddField(string label, Control field)
		{
			Label oLabel = new Label();
			oLabel.Location = new System.Drawing.Point(8, pnlEdit.Height + 4);
			oLabel.Size = new System.Drawing.Size(96, 16);
			oLabel.Text = label;
			field.Location = new System.Drawing.Point(104, pnlEdit.Height);
			field.TabIndex = pnlEdit.Controls.Count;
			pnlEdit.Controls.Add(oLabel);
			pnlEdit.Controls.Add(field);
			pnlEdit.Height += 28;
			this.Height += 28;
		}

		//----- Loading and saving.

		private void LoadList(SqlConnection connection, RequerySync sync)
		{
			m_oConnection = connection;
			m_oSync = sync;
			m_oConnection.Open();
			try
			{
				LoadChoices(m_oConnection);
				Requery(m_oConnection, 0);
			}
			finally
			{
				m_oConnection.Close();
			}
		}

		/// <summary>
		/// Lists the table's rows and selects the one with the given ID.
		/// </summary>
		private void Requery(SqlConnection connection, int selectID)
		{
			DataTable oRows = Data.Table(connection, "SELECT * FROM " + m_tTable + " ORDER BY " + m_tOrderBy);
			lvwItems.BeginUpdate();
			lvwItems.Items.Clear();
			foreach (DataRow oRow in oRows.Rows)
			{
				ListViewItem oItem = new ListViewItem(Convert.ToString(oRow["Name"]));
				oItem.SubItems.AddRange(ExtraTexts(oRow));
				oItem.Tag = oRow;
				lvwItems.Items.Add(oItem);
				if (Convert.ToInt32(oRow["ID"]) == selectID)
				{
					oItem.Selected = true;
					oItem.EnsureVisible();
				}
			}
			lvwItems.EndUpdate();
		}

		private DataRow SelectedRow
		{
			get { return lvwItems.SelectedItems.Count == 0 ? null : (DataRow) lvwItems.SelectedItems[0].Tag; }
		}

		/// <summary>
		/// Adds an entry (id 0) or changes one from the fields, then lists again and signals.
		/// </summary>
		private void Save(int id)
		{
			string tName = txtName.Text.Trim();
			if (tName.Length == 0)
			{
				StandardMsgs.Warn(this, "Type a name first.", this.Text);
				return;
			}
			object[] rgValues = ExtraValues();
			object[] rgArgs = new object[2 * m_rgExtraColumns.Length + 4];
			string tColumns = "Name";
			string tValues = "@Name";
			string tSets = "Name = @Name";
			for (int i = 0; i < m_rgExtraColumns.Length; i++)
			{
				tColumns += ", " + m_rgExtraColumns[i];
				tValues += ", @P" + i;
				tSets += ", " + m_rgExtraColumns[i] + " = @P" + i;
				rgArgs[2 * i + 4] = "@P" + i;
				rgArgs[2 * i + 5] = rgValues[i];
			}
			rgArgs[0] = "@Name";
			rgArgs[1] = tName;
			rgArgs[2] = "@ID";
			rgArgs[3] = id;
			m_oConnection.Open();
			try
			{
				if (id == 0)
				{
					id = Data.Insert(m_oConnection, "INSERT INTO " + m_tTable + " (" + tColumns + ") VALUES (" + tValues + ")", rgArgs);
				}
				else
				{
					Data.Execute(m_oConnection, "UPDATE " + m_tTable + " SET " + tSets + " WHERE ID = @ID", rgArgs);
				}
				Requery(m_oConnection, id);
			}
			finally
			{
				m_oConnection.Close();
			}
			Signal();
		}

		private void Signal()
		{
			if (m_oSync != null)
			{
				m_oSync.Signal();
			}
		}

		//----- Event handlers.

		private void lvwItems_SelectedIndexChanged(object sender, EventArgs e)
		{
			DataRow oRow = SelectedRow;
			if (oRow != null)
			{
				txtName.Text = Convert.ToString(oRow["Name"]);
				ShowExtras(oRow);
			}
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			Save(0);
		}

		private void btnChange_Click(object sender, EventArgs e)
		{
			DataRow oRow = SelectedRow;
			if (oRow == null)
			{
				StandardMsgs.Warn(this, "Pick the entry to change first.", this.Text);
				return;
			}
			Save(Convert.ToInt32(oRow["ID"]));
		}

		/// <summary>
		/// Deletes the selected entry unless people still have it.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			DataRow oRow = SelectedRow;
			if (oRow == null)
			{
				StandardMsgs.Warn(this, "Pick the entry to delete first.", this.Text);
				return;
			}
			int nID = Convert.ToInt32(oRow["ID"]);
			string tName = Convert.ToString(oRow["Name"]);
			int nPeople = 0;
			if (m_tPeopleColumn != null)
			{
				m_oConnection.Open();
				try
				{
					nPeople = Convert.ToInt32(Data.Scalar(m_oConnection, "SELECT COUNT(*) FROM People WHERE " + m_tPeopleColumn + " = @ID", "@ID", nID));
				}
				finally
				{
					m_oConnection.Close();
				}
			}
			if (nPeople > 0)
			{
				StandardMsgs.Warn(this, tName + " is still given to " + nPeople + " people. Give them another entry before you delete it.", this.Text);
				return;
			}
			if (!StandardMsgs.ConfirmDelete(this, tName))
			{
				return;
			}
			m_oConnection.Open();
			try
			{
				Deleting(m_oConnection, nID);
				Data.Execute(m_oConnection, "DELETE FROM " + m_tTable + " WHERE ID = @ID", "@ID", nID);
				Requery(m_oConnection, 0);
			}
			finally
			{
				m_oConnection.Close();
			}
			txtName.Text = "";
			Signal();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			this.lvwItems = new ListView();
			this.colName = new ColumnHeader();
			this.pnlEdit = new Panel();
			this.lblName = new Label();
			this.txtName = new TextBox();
			this.pnlButtons = new Panel();
			this.btnAdd = new Button();
			this.btnChange = new Button();
			this.btnDelete = new Button();
			this.btnClose = new Button();
			this.pnlEdit.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			this.colName.Text = "Name";
			this.colName.Width = 200;
			this.lvwItems.Columns.Add(this.colName);
			this.lvwItems.Dock = DockStyle.Fill;
			this.lvwItems.FullRowSelect = true;
			this.lvwItems.HideSelection = false;
			this.lvwItems.MultiSelect = false;
			this.lvwItems.Name = "lvwItems";
			this.lvwItems.TabIndex = 0;
			this.lvwItems.View = View.Details;
			this.lvwItems.SelectedIndexChanged += new EventHandler(this.lvwItems_SelectedIndexChanged);
			this.lblName.Location = new System.Drawing.Point(8, 12);
			this.lblName.Size = new System.Drawing.Size(96, 16);
			this.lblName.Text = "&Name:";
			this.txtName.Location = new System.Drawing.Point(104, 8);
			this.txtName.MaxLength = 100;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(220, 20);
			this.txtName.TabIndex = 1;
			this.pnlEdit.Controls.Add(this.lblName);
			this.pnlEdit.Controls.Add(this.txtName);
			this.pnlEdit.Dock = DockStyle.Bottom;
			this.pnlEdit.Height = 36;
			this.pnlEdit.Name = "pnlEdit";
			this.pnlEdit.TabIndex = 1;
			this.btnAdd.Location = new System.Drawing.Point(8, 8);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(80, 23);
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Text = "&Add";
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			this.btnChange.Location = new System.Drawing.Point(8, 38);
			this.btnChange.Name = "btnChange";
			this.btnChange.Size = new System.Drawing.Size(80, 23);
			this.btnChange.TabIndex = 1;
			this.btnChange.Text = "&Change";
			this.btnChange.Click += new EventHandler(this.btnChange_Click);
			this.btnDelete.Location = new System.Drawing.Point(8, 68);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(80, 23);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "&Delete";
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			this.btnClose.Location = new System.Drawing.Point(8, 108);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 23);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			this.pnlButtons.Controls.Add(this.btnAdd);
			this.pnlButtons.Controls.Add(this.btnChange);
			this.pnlButtons.Controls.Add(this.btnDelete);
			this.pnlButtons.Controls.Add(this.btnClose);
			this.pnlButtons.Dock = DockStyle.Right;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.TabIndex = 2;
			this.pnlButtons.Width = 96;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(440, 300);
			this.Controls.Add(this.lvwItems);
			this.Controls.Add(this.pnlEdit);
			this.Controls.Add(this.pnlButtons);
			this.MinimizeBox = false;
			this.Name = "frmLookupList";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.pnlEdit.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
