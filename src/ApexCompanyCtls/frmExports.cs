/*
 * The left list shows the exports by name, and selecting one loads its row and its ordered fields
 * into the editors. m_iExportID tells whether the editors hold a new export (0) or a saved one.
 * Show fills the field picker with the PeopleFields column names, lists the exports and then
 * resets the editors. Save and Delete each run in one transaction and then go through Changed,
 * which lists the exports again and calls the menu callback. Requery expects the connection
 * already open; every other method opens and closes it.
 */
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
	/// Edits the export interfaces: each has a name, the person fields it writes in order, a
	/// separator, and whether it first asks which people. After each change it calls back so the
	/// export menus are rebuilt.
	/// </summary>
	public class frmExports : System.Windows.Forms.Form
	{
		private ListBox lstExports;
		private Label lblInterface;
		private TextBox txtInterface;
		private Label lblSeparator;
		private TextBox txtSeparator;
		private CheckBox chkShowFilter;
		private Label lblFields;
		private ListBox lstFields;
		private ComboBox cboField;
		private Button btnAddField;
		private Button btnRemoveField;
		private Button btnNew;
		private Button btnSave;
		private Button btnDelete;
		private Button btnClose;
		private SqlConnection m_oConnection;
		private VoidDelegate m_fnRefreshMenus;
		/// <summary>
		/// 0 while the editors hold an export that is not saved yet; otherwise the ID of the export
		/// being edited.
		/// </summary>
		private int m_iExportID;

		public frmExports()
		{
			InitializeComponent();
		}

		public void Show(Form owner, SqlConnection connection, VoidDelegate fnRefreshMenus)
		{
			m_oConnection = connection;
			m_fnRefreshMenus = fnRefreshMenus;
			m_oConnection.Open();
			try
			{
				// Each column name PeopleFields returns becomes a choice for an export field.
				foreach (DataColumn oField in PeopleFields.Columns(m_oConnection))
				{
					cboField.Items.Add(oField.ColumnName);
				}
				Requery();
			}
			finally
			{
				m_oConnection.Close();
			}
			// Starts the editors empty, as a new export with "," as the separator and the filter
			// question on.
			btnNew_Click(null, EventArgs.Empty);
			MdiParent = owner;
			base.Show();
		}

		/// <summary>
		/// Lists the exports; the connection is open.
		/// </summary>
		private void Requery()
		{
			lstExports.Items.Clear();
			// The items are keyed by ID, and that key is what lstExports_SelectedIndexChanged
			// reads.
			lstExports.Items.AddRange(Data.ListItems(m_oConnection, "SELECT ID, Interface FROM Exports ORDER BY Interface"));
		}

		private void lstExports_SelectedIndexChanged(object sender, EventArgs e)
		{
			ListItem oItem = lstExports.SelectedItem as ListItem;
			// ClearSelected and Items.Clear leave no selected item, so returning here keeps the
			// editors as they are.
			if (oItem == null)
			{
				return;
			}
			m_iExportID = oItem.Key;
			m_oConnection.Open();
			try
			{
				DataRow oExport = Data.Table(m_oConnection, "SELECT * FROM Exports WHERE ID = @ID", "@ID", m_iExportID).Rows[0];
				txtInterface.Text = Convert.ToString(oExport["Interface"]);
				txtSeparator.Text = Convert.ToString(oExport["Separator"]);
				chkShowFilter.Checked = Convert.ToBoolean(oExport["ShowFilter"]);
				lstFields.Items.Clear();
				// Read back by Position, which btnSave_Click numbers 0, 1, 2 in list order.
				lstFields.Items.AddRange(Data.Strings(m_oConnection, "SELECT Field FROM ExportFields WHERE ExportID = @ID ORDER BY Position", "@ID", m_iExportID));
			}
			finally
			{
				m_oConnection.Close();
			}
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			m_iExportID = 0;
			// This raises SelectedIndexChanged with no selected item, which the guard in that
			// handler ignores.
			lstExports.ClearSelected();
			txtInterface.Text = "";
			txtSeparator.Text = ",";
			chkShowFilter.Checked = true;
			lstFields.Items.Clear();
		}

		/// <summary>
		/// Adds the export (or saves the one selected) with its fields in their order.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			string tInterface = txtInterface.Text.Trim();
			if (tInterface.Length == 0 || lstFields.Items.Count == 0)
			{
				StandardMsgs.Warn(this, "Give the export a name and at least one field.", this.Text);
				return;
			}
			Data.InTransaction(m_oConnection, delegate(SqlTransaction oTransaction)
			{
				// The INSERT and the UPDATE use the same name/value pairs.
				object[] rgArgs = new object[] {"@Interface", tInterface, "@Separator", txtSeparator.Text, "@ShowFilter", chkShowFilter.Checked, "@ID", m_iExportID};
				if (m_iExportID == 0)
				{
					// The new ID is kept, so the field rows below point at it and a second Save
					// updates the row instead of inserting again.
					m_iExportID = Data.Insert(oTransaction, "INSERT INTO Exports (Interface, Separator, ShowFilter) VALUES (@Interface, @Separator, @ShowFilter)", rgArgs);
				}
				else
				{
					Data.Execute(oTransaction, "UPDATE Exports SET Interface = @Interface, Separator = @Separator, ShowFilter = @ShowFilter WHERE ID = @ID", rgArgs);
				}
				// The field list is replaced as a whole: all old rows go, then the list is written
				// with positions from 0. For example, two fields A and B become (0, A) and (1, B).
				Data.Execute(oTransaction, "DELETE FROM ExportFields WHERE ExportID = @ID", "@ID", m_iExportID);
				for (int i = 0; i < lstFields.Items.Count; i++)
				{
					Data.Execute(oTransaction, "INSERT INTO ExportFields (ExportID, Position, Field) VALUES (@ID, @Position, @Field)", "@ID", m_iExportID, "@Position", i, "@Field", lstFields.Items[i]);
				}
			});
			// The editors and m_iExportID are left as they are, so the saved export stays open for
			// further edits.
			Changed();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			// An export that was never saved has nothing to delete.
			if (m_iExportID == 0 || !StandardMsgs.ConfirmDelete(this, txtInterface.Text))
			{
				return;
			}
			Data.InTransaction(m_oConnection, delegate(SqlTransaction oTransaction)
			{
				// The field rows go before the export row they belong to, inside the same
				// transaction.
				Data.Execute(oTransaction, "DELETE FROM ExportFields WHERE ExportID = @ID", "@ID", m_iExportID);
				Data.Execute(oTransaction, "DELETE FROM Exports WHERE ID = @ID", "@ID", m_iExportID);
			});
			btnNew_Click(null, EventArgs.Empty);
			Changed();
		}

		/// <summary>
		/// Lists the exports again and has the menus rebuilt.
		/// </summary>
		private void Changed()
		{
			m_oConnection.Open();
			try
			{
				Requery();
			}
			finally
			{
				m_oConnection.Close();
			}
			// Called after the connection is closed, once the list shows the change.
			m_fnRefreshMenus();
		}

		private void btnAddField_Click(object sender, EventArgs e)
		{
			if (cboField.SelectedItem != null)
			{
				// The same field can be added more than once; each copy is saved at its own
				// position.
				lstFields.Items.Add(cboField.SelectedItem);
			}
		}

		private void btnRemoveField_Click(object sender, EventArgs e)
		{
			if (lstFields.SelectedIndex >= 0)
			{
				lstFields.Items.RemoveAt(lstFields.SelectedIndex);
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// A button in the column at x, row row.
		/// </summary>
		private void AddButton(Button button, string name, string text, int x, int row, EventHandler click)
		{
			// Rows are 30 pixels apart starting at y = 8, so row 4 is at y = 128.
			button.Location = new System.Drawing.Point(x, 8 + row * 30);
			button.Name = name;
			button.Size = new System.Drawing.Size(80, 23);
			button.Text = text;
			button.Click += click;
			this.Controls.Add(button);
		}

		private void InitializeComponent()
		{
			this.lstExports = new ListBox();
			this.lblInterface = new Label();
			this.txtInterface = new TextBox();
			this.lblSeparator = new Label();
			this.txtSeparator = new TextBox();
			this.chkShowFilter = new CheckBox();
			this.lblFields = new Label();
			this.lstFields = new ListBox();
			this.cboField = new ComboBox();
			this.btnAddField = new Button();
			this.btnRemoveField = new Button();
			this.btnNew = new Button();
			this.btnSave = new Button();
			this.btnDelete = new Button();
			this.btnClose = new Button();
			this.SuspendLayout();
			this.lstExports.Location = new System.Drawing.Point(8, 8);
			this.lstExports.Name = "lstExports";
			this.lstExports.Size = new System.Drawing.Size(150, 290);
			this.lstExports.SelectedIndexChanged += new EventHandler(this.lstExports_SelectedIndexChanged);
			this.lblInterface.Location = new System.Drawing.Point(168, 12);
			this.lblInterface.Size = new System.Drawing.Size(80, 16);
			this.lblInterface.Text = "&Name:";
			this.txtInterface.Location = new System.Drawing.Point(248, 8);
			this.txtInterface.Name = "txtInterface";
			this.txtInterface.Size = new System.Drawing.Size(180, 20);
			this.lblSeparator.Location = new System.Drawing.Point(168, 40);
			this.lblSeparator.Size = new System.Drawing.Size(80, 16);
			this.lblSeparator.Text = "&Separator:";
			this.txtSeparator.Location = new System.Drawing.Point(248, 36);
			this.txtSeparator.Name = "txtSeparator";
			this.txtSeparator.Size = new System.Drawing.Size(40, 20);
			this.chkShowFilter.Location = new System.Drawing.Point(248, 62);
			this.chkShowFilter.Name = "chkShowFilter";
			this.chkShowFilter.Size = new System.Drawing.Size(180, 20);
			this.chkShowFilter.Text = "&Ask which people first";
			this.lblFields.Location = new System.Drawing.Point(168, 92);
			this.lblFields.Size = new System.Drawing.Size(260, 16);
			this.lblFields.Text = "&Fields, in order:";
			this.lstFields.Location = new System.Drawing.Point(168, 112);
			this.lstFields.Name = "lstFields";
			this.lstFields.Size = new System.Drawing.Size(170, 160);
			this.cboField.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboField.Location = new System.Drawing.Point(168, 278);
			this.cboField.Name = "cboField";
			this.cboField.Size = new System.Drawing.Size(170, 21);
			AddButton(this.btnAddField, "btnAddField", "&Add Field", 348, 9, new EventHandler(this.btnAddField_Click));
			AddButton(this.btnRemoveField, "btnRemoveField", "&Remove", 348, 4, new EventHandler(this.btnRemoveField_Click));
			AddButton(this.btnNew, "btnNew", "Ne&w", 440, 0, new EventHandler(this.btnNew_Click));
			AddButton(this.btnSave, "btnSave", "Sa&ve", 440, 1, new EventHandler(this.btnSave_Click));
			AddButton(this.btnDelete, "btnDelete", "&Delete", 440, 2, new EventHandler(this.btnDelete_Click));
			AddButton(this.btnClose, "btnClose", "Close", 440, 4, new EventHandler(this.btnClose_Click));
			this.ClientSize = new System.Drawing.Size(528, 308);
			this.Controls.AddRange(new Control[] {this.lstExports, this.lblInterface, this.txtInterface, this.lblSeparator, this.txtSeparator,
				this.chkShowFilter, this.lblFields, this.lstFields, this.cboField});
			this.Name = "frmExports";
			this.Text = "Customize Export Interfaces";
			this.ResumeLayout(false);
		}
	}
}
