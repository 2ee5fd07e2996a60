/*
 * Builds a grid with one row per employee returned by Employees.List, lets the user fill in times
 * or hours for a single date, and on OK writes a Timecards row for each filled employee inside one
 * transaction. ShowDialog opens the connection it is given only while it loads the rows, and
 * closes it again, so the connection must be closed when the dialog is shown. Hours are recomputed
 * by ctlEmployeeTime.ComputeHours as the user changes cells.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// Enters timecards for many employees at once: one date, and for each active employee the
	/// times in and out or the hours worked. OK saves an entry for each employee given any.
	/// </summary>
	public class frmEmployeeTimeAdd : Form
	{
		private Label lblDate;
		private DateTimePicker dtpDate;
		private ctlAxGrid grdTime;
		private Button btnOK;
		private Button btnCancel;
		private SqlConnection m_oConnection;

		public frmEmployeeTimeAdd()
		{
			InitializeComponent();
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			m_oConnection = connection;
			grdTime.Columns.Add("PersonID", typeof(int));
			grdTime.Columns.Add("Name", typeof(string));
			AddColumn("TimeIn", "Time In", typeof(DateTime), "t");
			AddColumn("TimeOut", "Time Out", typeof(DateTime), "t");
			AddColumn("Hours", "Hours", typeof(decimal), "");
			m_oConnection.Open();
			try
			{
				foreach (ListItem oEmployee in Employees.List(m_oConnection, true))
				{
					grdTime.Rows.Add(new object[] {oEmployee.Key, oEmployee.Text});
				}
			}
			finally
			{
				m_oConnection.Close();
			}
			// The handler is attached only after the employee rows are loaded, so loading does not
			// trigger it and only the user's edits reach ComputeHours.
			grdTime.Table.ColumnChanged += new DataColumnChangeEventHandler(ctlEmployeeTime.ComputeHours);
			grdTime.Bind();
			return base.ShowDialog(owner);
		}

		private void AddColumn(string name, string caption, Type type, string format)
		{
			DataGridTextBoxColumn oStyle = new DataGridTextBoxColumn();
			oStyle.MappingName = name;
			oStyle.HeaderText = caption;
			// Format "t" shows the time columns as a short time only; the date for every entry
			// comes from dtpDate when saving.
			oStyle.Format = format;
			oStyle.NullText = "";
			grdTime.Columns.Add(name, type);
			grdTime.ColumnStyles.Add(oStyle);
		}

		private void Save(SqlTransaction transaction)
		{
			foreach (DataRow oRow in grdTime.Rows)
			{
				// A row is saved when any one of the three fields is filled; a row with all three
				// DBNull is skipped, so untouched employees get no timecard.
				if (!(oRow["TimeIn"] is DBNull) || !(oRow["TimeOut"] is DBNull) || !(oRow["Hours"] is DBNull))
				{
					// Every row gets the picker's date with its time part dropped, and unfilled
					// fields are passed on as DBNull.
					Data.Execute(transaction, "INSERT INTO Timecards (PersonID, Date, TimeIn, TimeOut, Hours) VALUES (@PersonID, @Date, @TimeIn, @TimeOut, @Hours)",
						"@PersonID", oRow["PersonID"], "@Date", dtpDate.Value.Date, "@TimeIn", oRow["TimeIn"], "@TimeOut", oRow["TimeOut"], "@Hours", oRow["Hours"]);
				}
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Commits the cell being edited, so its value is in the row before Save reads it.
			grdTime.EndCurrentEdit();
			// If the transaction throws, the next line is not reached and the dialog stays open
			// without an OK result.
			Data.InTransaction(m_oConnection, new TransactionDelegate(Save));
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblDate = new Label();
			this.dtpDate = new DateTimePicker();
			this.grdTime = new ctlAxGrid();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.lblDate.Location = new System.Drawing.Point(8, 12);
			this.lblDate.Size = new System.Drawing.Size(48, 16);
			this.lblDate.Text = "&Date:";
			this.dtpDate.Format = DateTimePickerFormat.Short;
			this.dtpDate.Location = new System.Drawing.Point(60, 8);
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Size = new System.Drawing.Size(120, 20);
			this.dtpDate.TabIndex = 1;
			this.grdTime.AllowDelete = false;
			this.grdTime.AllowNew = false;
			this.grdTime.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grdTime.Caption = "Enter the times in and out, or the hours worked";
			this.grdTime.Location = new System.Drawing.Point(8, 36);
			this.grdTime.Name = "grdTime";
			this.grdTime.RowHeaderColumnIndex = 1;
			this.grdTime.RowHeaderWidth = 160;
			this.grdTime.Size = new System.Drawing.Size(464, 280);
			this.grdTime.TabIndex = 2;
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.Location = new System.Drawing.Point(312, 324);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(396, 324);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(480, 356);
			this.Controls.Add(this.lblDate);
			this.Controls.Add(this.dtpDate);
			this.Controls.Add(this.grdTime);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MinimizeBox = false;
			this.Name = "frmEmployeeTimeAdd";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Enter Timecards for Many Employees";
			this.ResumeLayout(false);
		}
	}
}
