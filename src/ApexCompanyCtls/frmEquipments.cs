/*
 * Lists equipment rows in a list view, filtered by the availability picked in the combo, and
 * writes each pick back into the shared user settings. Show stores the connection, currency,
 * settings and sync object first, because setting the combo index then runs the first Requery.
 * Requery is subscribed to the sync object in Show and unsubscribed on close, and the delete path
 * calls Signal on that same object. Add and edit hand the work to frmEquipment dialogs. The
 * connection stays closed except around each query or delete.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;
using ApexHRClasses;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Lists the equipment, with its value and who has it out, and adds, changes and deletes it.
	/// The list shows the availability the user last chose (UserSettings.FilterEquipmentAvailability)
	/// and follows EquipmentSync.
	/// </summary>
	public class frmEquipments : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ComboBox cboAvailability;
		private System.Windows.Forms.ListView lvwEquipment;
		private System.Windows.Forms.Panel pnlButtons;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// Kept closed between uses; each method that touches the database opens and closes it
		/// itself.
		/// </summary>
		private SqlConnection m_oConnection;
		private string m_tCurrency;
		private UserSettings m_oSettings;
		private RequerySync m_oEquipmentSync;

		public frmEquipments()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Shows the list as a window of the main window. The connection is given closed.
		/// </summary>
		public void Show(Form owner, SqlConnection connection, string currency, UserSettings settings, RequerySync equipmentSync)
		{
			m_oConnection = connection;
			m_tCurrency = currency;
			m_oSettings = settings;
			m_oEquipmentSync = equipmentSync;
			m_oEquipmentSync.Subscribe(new VoidDelegate(Requery));
			// The combo starts at index -1, so this always raises SelectedIndexChanged, which
			// writes the same value back and runs Requery; the fields above must already be set.
			cboAvailability.SelectedIndex = (int) settings.FilterEquipmentAvailability;
			this.MdiParent = owner;
			base.Show();
		}

		protected override void OnClosed(EventArgs e)
		{
			// A fresh delegate over the same method and instance, which is equal under .NET
			// delegate equality to the one passed in Show.
			m_oEquipmentSync.Unsubscribe(new VoidDelegate(Requery));
			base.OnClosed(e);
		}

		private void Requery()
		{
			DataTable oRows;
			// The finally closes the connection even if List throws, and the list view is then
			// left as it was.
			m_oConnection.Open();
			try
			{
				oRows = Equipments.List(m_oConnection, m_oSettings.FilterEquipmentAvailability, new NullableID());
			}
			finally
			{
				m_oConnection.Close();
			}
			// BeginUpdate and EndUpdate make the view redraw once after all rows are added, not
			// once per row.
			lvwEquipment.BeginUpdate();
			lvwEquipment.Items.Clear();
			foreach (DataRow oRow in oRows.Rows)
			{
				ListViewItem oItem = new ListViewItem(Convert.ToString(oRow["Description"]));
				// The value is prefixed with the currency text and formatted with N2, so a
				// currency of "$" and a value of 1234.5 show as "$1,234.50" under an English
				// culture.
				oItem.SubItems.AddRange(new string[] { Convert.ToString(oRow["SerialNumber"]), m_tCurrency + Convert.ToDecimal(oRow["Value"]).ToString("N2"),
					DateText(oRow["PurchaseDate"]), Convert.ToString(oRow["OutTo"]), DateText(oRow["CheckedOut"]) });
				// The row is kept in Tag so SelectedRow can read ID and Description back without
				// another query.
				oItem.Tag = oRow;
				lvwEquipment.Items.Add(oItem);
			}
			lvwEquipment.EndUpdate();
		}

		private static string DateText(object date)
		{
			// A DBNull date shows as an empty cell, for example the Since column of equipment that
			// is not checked out.
			return date is DBNull ? "" : Convert.ToDateTime(date).ToShortDateString();
		}

		private DataRow SelectedRow
		{
			// MultiSelect is off, so at most one item can be selected.
			get { return lvwEquipment.SelectedItems.Count == 0 ? null : (DataRow) lvwEquipment.SelectedItems[0].Tag; }
		}

		private void cboAvailability_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The index is cast straight to the enum, so the combo item order set in
			// InitializeComponent has to follow EquipmentAvailabilityEnum's values.
			m_oSettings.FilterEquipmentAvailability = (EquipmentAvailabilityEnum) cboAvailability.SelectedIndex;
			Requery();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			// Nothing is requeried here; the list changes only through the sync object passed to
			// the dialog.
			new frmEquipment().ShowDialog(this, m_tCurrency, m_oConnection, m_oEquipmentSync);
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			if (SelectedRow == null)
			{
				StandardMsgs.Warn(this, "Pick the equipment to change first.", this.Text);
				return;
			}
			// Double-clicking the list runs this handler too.
			new frmEquipment().ShowDialog(this, m_tCurrency, m_oConnection, m_oEquipmentSync, Convert.ToInt32(SelectedRow["ID"]));
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			DataRow oRow = SelectedRow;
			if (oRow == null)
			{
				StandardMsgs.Warn(this, "Pick the equipment to delete first.", this.Text);
				return;
			}
			if (!StandardMsgs.ConfirmDelete(this, Convert.ToString(oRow["Description"])))
			{
				return;
			}
			m_oConnection.Open();
			try
			{
				Data.Execute(m_oConnection, "DELETE FROM Equipment WHERE ID = @ID", "@ID", oRow["ID"]);
			}
			finally
			{
				m_oConnection.Close();
			}
			// Signalled only after the connection is closed again, because Requery opens the same
			// connection itself.
			m_oEquipmentSync.Signal();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void InitializeComponent()
		{
			this.cboAvailability = new System.Windows.Forms.ComboBox();
			this.lvwEquipment = new System.Windows.Forms.ListView();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// cboAvailability
			// 
			this.cboAvailability.Dock = System.Windows.Forms.DockStyle.Top;
			this.cboAvailability.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAvailability.Items.AddRange(new object[] { "All equipment", "Available equipment", "Checked out equipment" });
			this.cboAvailability.Name = "cboAvailability";
			this.cboAvailability.TabIndex = 0;
			this.cboAvailability.SelectedIndexChanged += new System.EventHandler(this.cboAvailability_SelectedIndexChanged);
			// 
			// lvwEquipment
			// 
			this.lvwEquipment.Columns.Add("Description", 150, HorizontalAlignment.Left);
			this.lvwEquipment.Columns.Add("Serial Number", 100, HorizontalAlignment.Left);
			this.lvwEquipment.Columns.Add("Value", 80, HorizontalAlignment.Right);
			this.lvwEquipment.Columns.Add("Purchased", 75, HorizontalAlignment.Left);
			this.lvwEquipment.Columns.Add("Checked Out To", 120, HorizontalAlignment.Left);
			this.lvwEquipment.Columns.Add("Since", 75, HorizontalAlignment.Left);
			this.lvwEquipment.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvwEquipment.FullRowSelect = true;
			this.lvwEquipment.HideSelection = false;
			this.lvwEquipment.MultiSelect = false;
			this.lvwEquipment.Name = "lvwEquipment";
			this.lvwEquipment.TabIndex = 1;
			this.lvwEquipment.View = System.Windows.Forms.View.Details;
			this.lvwEquipment.DoubleClick += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(8, 8);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(80, 23);
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Text = "&Add...";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Location = new System.Drawing.Point(8, 38);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(80, 23);
			this.btnEdit.TabIndex = 1;
			this.btnEdit.Text = "&Edit...";
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(8, 68);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(80, 23);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "&Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(8, 108);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(80, 23);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnAdd, this.btnEdit, this.btnDelete, this.btnClose });
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Right;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.TabIndex = 2;
			this.pnlButtons.Width = 96;
			// 
			// frmEquipments
			// 
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(704, 320);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lvwEquipment, this.pnlButtons, this.cboAvailability });
			this.Name = "frmEquipments";
			this.Text = "Equipment";
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
