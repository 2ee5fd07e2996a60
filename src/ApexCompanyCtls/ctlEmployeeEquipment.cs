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
	/// The company's equipment, with who has each piece out, on the person window's Equipment tab:
	/// Check Out gives the picked piece to the person (EmployeeID), Check In takes back one the
	/// person has. It follows EquipmentSync.
	/// </summary>
	public class ctlEmployeeEquipment : ctlAxGrid
	{
		private System.Windows.Forms.FlowLayoutPanel pnlButtons;
		protected System.Windows.Forms.Button btnCheckOut;
		private System.Windows.Forms.Button btnCheckIn;
		private RequerySync m_oEquipmentSync;
		private string m_tCurrency = "";
		/// <summary>
		/// Which equipment the list shows; the pieces out are those out to the person.
		/// </summary>
		protected EquipmentAvailabilityEnum m_eAvailability = EquipmentAvailabilityEnum.All;

		public ctlEmployeeEquipment()
		{
			InitializeComponent();
			Caption = "";
			ReadOnly = true;
			AllowNew = false;
			AllowDelete = false;
		}

		public void Init(SqlConnection connection, RequerySync equipmentSync, string currency)
		{
			Init(connection);
			m_tCurrency = currency;
			m_oEquipmentSync = equipmentSync;
			m_oEquipmentSync.Subscribe(new VoidDelegate(Requery));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_oEquipmentSync != null)
			{
				m_oEquipmentSync.Unsubscribe(new VoidDelegate(Requery));
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Without Read the rows are hidden; without Write the user cannot check equipment out or in.
		/// </summary>
		public new void SetPermission(ReadWriteCreateDeleteEnum permission)
		{
			PermissionDenied = (permission & ReadWriteCreateDeleteEnum.Read) == 0;
			pnlButtons.Enabled = (permission & ReadWriteCreateDeleteEnum.Write) != 0;
		}

		/// <summary>
		/// Lists the equipment again; with no person loaded, none.
		/// </summary>
		public override void Requery()
		{
			NewTable();
			Columns.Add("ID", typeof(int));
			Columns.Add("PersonID", typeof(int));
			AddColumn("Description", "Description", typeof(string));
			AddColumn("SerialNumber", "Serial Number", typeof(string));
			AddColumn("Value", "Value (" + m_tCurrency + ")", typeof(decimal)).Format = "N2";
			AddColumn("OutTo", "Checked Out To", typeof(string));
			AddColumn("CheckedOut", "Since", typeof(DateTime)).Format = "d";
			if (!EmployeeID.IsNull)
			{
				Connection.Open();
				try
				{
					foreach (DataRow oRow in Equipments.List(Connection, m_eAvailability, EmployeeID).Rows)
					{
						DataRow oNew = Table.NewRow();
						foreach (DataColumn oColumn in Columns)
						{
							oNew[oColumn] = oRow[oColumn.ColumnName];
						}
						Rows.Add(oNew);
					}
				}
				finally
				{
					Connection.Close();
				}
			}
			Table.AcceptChanges();
			Bind();
		}

		private DataGridTextBoxColumn AddColumn(string name, string caption, Type type)
		{
			DataGridTextBoxColumn oStyle = new DataGridTextBoxColumn();
			Columns.Add(name, type);
			oStyle.MappingName = name;
			oStyle.HeaderText = caption;
			oStyle.NullText = "";
			oStyle.Width = type == typeof(string) ? 2 * DataGrid.PreferredColumnWidth : DataGrid.PreferredColumnWidth;
			ColumnStyles.Add(oStyle);
			return oStyle;
		}

		/// <summary>
		/// Checks the picked piece out to the person, or in from the person, as of today.
		/// </summary>
		private void CheckOutOrIn(bool checkOut)
		{
			DataRow oRow = CurrentRow;
			if (oRow == null || EmployeeID.IsNull)
			{
				StandardMsgs.Warn(this, "Pick the equipment first.", "Equipment");
				return;
			}
			int nChanged;
			Connection.Open();
			try
			{
				nChanged = Data.Execute(Connection, checkOut ? "UPDATE Equipment SET PersonID = @PersonID, CheckedOut = @Today WHERE ID = @ID AND PersonID IS NULL"
					: "UPDATE Equipment SET PersonID = NULL, CheckedOut = NULL WHERE ID = @ID AND PersonID = @PersonID",
					"@PersonID", EmployeeID.ID, "@Today", DateTime.Today, "@ID", oRow["ID"]);
			}
			finally
			{
				Connection.Close();
			}
			if (nChanged == 0)
			{
				StandardMsgs.Warn(this, oRow["Description"] + (checkOut ? " is already checked out." : " is not checked out to this person."), "Equipment");
				return;
			}
			m_oEquipmentSync.Signal();
		}

		private void btnCheckOut_Click(object sender, EventArgs e)
		{
			CheckOutOrIn(true);
		}

		private void btnCheckIn_Click(object sender, EventArgs e)
		{
			CheckOutOrIn(false);
		}

		private void InitializeComponent()
		{
			this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.btnCheckOut = new System.Windows.Forms.Button();
			this.btnCheckIn = new System.Windows.Forms.Button();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCheckOut
			// 
			this.btnCheckOut.Name = "btnCheckOut";
			this.btnCheckOut.Size = new System.Drawing.Size(96, 24);
			this.btnCheckOut.TabIndex = 0;
			this.btnCheckOut.Text = "Check &Out";
			this.btnCheckOut.Click += new System.EventHandler(this.btnCheckOut_Click);
			// 
			// btnCheckIn
			// 
			this.btnCheckIn.Name = "btnCheckIn";
			this.btnCheckIn.Size = new System.Drawing.Size(96, 24);
			this.btnCheckIn.TabIndex = 1;
			this.btnCheckIn.Text = "Check &In";
			this.btnCheckIn.Click += new System.EventHandler(this.btnCheckIn_Click);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnCheckOut, this.btnCheckIn });
			this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlButtons.Height = 30;
			this.pnlButtons.Name = "pnlButtons";
			// 
			// ctlEmployeeEquipment
			// 
			this.Controls.Add(this.pnlButtons);
			this.Name = "ctlEmployeeEquipment";
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
