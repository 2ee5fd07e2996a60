/*
 * Edits one Equipment row. ShowDialog loads the row when given a non-zero ID and fills the
 * controls. OK builds one argument list and runs either an INSERT or an UPDATE with it, then
 * signals the RequerySync it was given. An ID of 0 means a new piece throughout. The connection is
 * opened only around each database call.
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
	/// Adds one piece of equipment, or changes one (frmEquipments). The currency comes before the
	/// connection.
	/// </summary>
	public class frmEquipment : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.TextBox txtDescription;
		private System.Windows.Forms.Label lblSerialNumber;
		private System.Windows.Forms.TextBox txtSerialNumber;
		private System.Windows.Forms.Label lblValue;
		private System.Windows.Forms.NumericUpDown nudValue;
		private System.Windows.Forms.Label lblPurchaseDate;
		private ApexBaseCtls.ctlAxDateTimePicker dtpPurchaseDate;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private SqlConnection m_oConnection;
		private RequerySync m_oEquipmentSync;
		/// <summary>
		/// 0 for a new piece; btnOK_Click uses it to choose between INSERT and UPDATE.
		/// </summary>
		private int m_iEquipmentID;

		public frmEquipment()
		{
			InitializeComponent();
		}

		public DialogResult ShowDialog(IWin32Window owner, string currency, SqlConnection connection, RequerySync equipmentSync)
		{
			return ShowDialog(owner, currency, connection, equipmentSync, 0);
		}

		/// <summary>
		/// Changes the piece equipmentID, or adds one where it is 0. The connection is given closed.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, string currency, SqlConnection connection, RequerySync equipmentSync, int equipmentID)
		{
			m_oConnection = connection;
			m_oEquipmentSync = equipmentSync;
			m_iEquipmentID = equipmentID;
			// Puts the currency in the label, for example a currency of EUR gives Value (EUR):.
			lblValue.Text = "&Value (" + currency + "):";
			if (equipmentID != 0)
			{
				this.Text = "Equipment";
				DataRow oRow;
				m_oConnection.Open();
				try
				{
					// The ID must exist: with no row, Rows[0] throws before the form is shown.
					oRow = Data.Table(m_oConnection, "SELECT * FROM Equipment WHERE ID = @ID", "@ID", equipmentID).Rows[0];
				}
				finally
				{
					m_oConnection.Close();
				}
				txtDescription.Text = Convert.ToString(oRow["Description"]);
				txtSerialNumber.Text = Convert.ToString(oRow["SerialNumber"]);
				// The stored value must fit the control's 0 to 100,000,000 range, or setting Value
				// throws.
				nudValue.Value = Convert.ToDecimal(oRow["Value"]);
				// A null date leaves the picker unchecked, which means no purchase date.
				dtpPurchaseDate.Checked = !(oRow["PurchaseDate"] is DBNull);
				if (dtpPurchaseDate.Checked)
				{
					dtpPurchaseDate.Date = Convert.ToDateTime(oRow["PurchaseDate"]);
				}
			}
			return base.ShowDialog(owner);
		}

		/// <summary>
		/// Writes the piece, signals EquipmentSync and closes; a piece needs a description.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (txtDescription.Text.Trim().Length == 0)
			{
				StandardMsgs.Warn(this, "Type a description first.", this.Text);
				return;
			}
			// Both statements share one list, so @ID is passed to the INSERT too. An unchecked
			// picker passes null as the date.
			object[] rgArgs = new object[] { "@Description", txtDescription.Text.Trim(), "@SerialNumber", txtSerialNumber.Text.Trim(), "@Value", nudValue.Value,
				"@PurchaseDate", dtpPurchaseDate.Checked ? (object) dtpPurchaseDate.Date : null, "@ID", m_iEquipmentID };
			m_oConnection.Open();
			try
			{
				if (m_iEquipmentID == 0)
				{
					Data.Insert(m_oConnection, "INSERT INTO Equipment (Description, SerialNumber, Value, PurchaseDate) VALUES (@Description, @SerialNumber, @Value, @PurchaseDate)", rgArgs);
				}
				else
				{
					Data.Execute(m_oConnection, "UPDATE Equipment SET Description = @Description, SerialNumber = @SerialNumber, Value = @Value, PurchaseDate = @PurchaseDate WHERE ID = @ID", rgArgs);
				}
			}
			finally
			{
				m_oConnection.Close();
			}
			// Reached only after the write succeeds; an exception skips both the signal and
			// closing.
			m_oEquipmentSync.Signal();
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblDescription = new System.Windows.Forms.Label();
			this.txtDescription = new System.Windows.Forms.TextBox();
			this.lblSerialNumber = new System.Windows.Forms.Label();
			this.txtSerialNumber = new System.Windows.Forms.TextBox();
			this.lblValue = new System.Windows.Forms.Label();
			this.nudValue = new System.Windows.Forms.NumericUpDown();
			this.lblPurchaseDate = new System.Windows.Forms.Label();
			this.dtpPurchaseDate = new ApexBaseCtls.ctlAxDateTimePicker();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(8, 12);
			this.lblDescription.Size = new System.Drawing.Size(104, 16);
			this.lblDescription.Text = "&Description:";
			// 
			// txtDescription
			// 
			this.txtDescription.Location = new System.Drawing.Point(112, 8);
			this.txtDescription.MaxLength = 100;
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(224, 20);
			this.txtDescription.TabIndex = 1;
			// 
			// lblSerialNumber
			// 
			this.lblSerialNumber.Location = new System.Drawing.Point(8, 40);
			this.lblSerialNumber.Size = new System.Drawing.Size(104, 16);
			this.lblSerialNumber.Text = "&Serial number:";
			// 
			// txtSerialNumber
			// 
			this.txtSerialNumber.Location = new System.Drawing.Point(112, 36);
			this.txtSerialNumber.MaxLength = 50;
			this.txtSerialNumber.Name = "txtSerialNumber";
			this.txtSerialNumber.Size = new System.Drawing.Size(224, 20);
			this.txtSerialNumber.TabIndex = 3;
			// 
			// lblValue
			// 
			this.lblValue.Location = new System.Drawing.Point(8, 68);
			this.lblValue.Size = new System.Drawing.Size(104, 16);
			this.lblValue.Text = "&Value:";
			// 
			// nudValue
			// 
			this.nudValue.DecimalPlaces = 2;
			this.nudValue.Location = new System.Drawing.Point(112, 64);
			this.nudValue.Maximum = 100000000;
			this.nudValue.Name = "nudValue";
			this.nudValue.Size = new System.Drawing.Size(120, 20);
			this.nudValue.TabIndex = 5;
			this.nudValue.ThousandsSeparator = true;
			// 
			// lblPurchaseDate
			// 
			this.lblPurchaseDate.Location = new System.Drawing.Point(8, 96);
			this.lblPurchaseDate.Size = new System.Drawing.Size(104, 16);
			this.lblPurchaseDate.Text = "&Purchased:";
			// 
			// dtpPurchaseDate
			// 
			this.dtpPurchaseDate.Checked = false;
			this.dtpPurchaseDate.Location = new System.Drawing.Point(112, 92);
			this.dtpPurchaseDate.Name = "dtpPurchaseDate";
			this.dtpPurchaseDate.ShowCheckbox = true;
			this.dtpPurchaseDate.Size = new System.Drawing.Size(120, 20);
			this.dtpPurchaseDate.TabIndex = 7;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(160, 128);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(84, 24);
			this.btnOK.TabIndex = 8;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(252, 128);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(84, 24);
			this.btnCancel.TabIndex = 9;
			this.btnCancel.Text = "Cancel";
			// 
			// frmEquipment
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(344, 160);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblDescription, this.txtDescription, this.lblSerialNumber, this.txtSerialNumber,
				this.lblValue, this.nudValue, this.lblPurchaseDate, this.dtpPurchaseDate, this.btnOK, this.btnCancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmEquipment";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Add Equipment";
			this.ResumeLayout(false);
		}
	}
}
