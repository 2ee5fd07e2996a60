using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;
using ApexHRClasses;

namespace ApexBenefits
{
	/// <summary>
	/// The benefits grid, which the main window makes once and shows on every click. It opens a
	/// person's benefits through the delegate; person windows hold it as their IBenefitSync.
	/// A row for each active employee, a column for each benefit, ticked where the employee is
	/// enrolled. Closing only hides it, so the same instance can be shown again.
	/// </summary>
	public class frmBenefitsGrid : System.Windows.Forms.Form, IBenefitSync
	{
		private ctlAxGrid ctlGrid;
		private Panel pnlButtons;
		private Button btnOpen;
		private Button btnClose;
		private SqlConnection m_oConnection;
		private IntDelegate m_fnOpenPersonBenefits;

		public frmBenefitsGrid()
		{
			InitializeComponent();
		}

		public void Show(Form owner, SqlConnection connection, ApexHelp help, IntDelegate fnOpenPersonBenefits, string currency)
		{
			m_oConnection = connection;
			m_fnOpenPersonBenefits = fnOpenPersonBenefits;
			Reload();
			MdiParent = owner;
			WindowOrder.ShowInFront(this);
		}

		/// <summary>
		/// A shown grid reloads once the caller, which may hold the connection open, is done.
		/// </summary>
		public void Requery()
		{
			if (Visible)
			{
				BeginInvoke(new MethodInvoker(Reload));
			}
		}

		private void Reload()
		{
			ctlGrid.NewTable();
			DataGridTextBoxColumn oName = new DataGridTextBoxColumn();
			oName.HeaderText = "Employee";
			ctlGrid.AddColumnAndStyle(oName, typeof(string), false);
			ctlGrid.Columns.Add("ID", typeof(int));
			Hashtable oEnrolled = new Hashtable();
			ListItem[] rgBenefits;
			ListItem[] rgPeople;
			m_oConnection.Open();
			try
			{
				rgBenefits = Lookups.List(m_oConnection, "Benefits");
				rgPeople = Employees.List(m_oConnection, true);
				foreach (DataRow oRow in Benefits.ListEnrolled(m_oConnection).Rows)
				{
					oEnrolled[oRow["PersonID"] + "/" + oRow["BenefitID"]] = true;
				}
			}
			finally
			{
				m_oConnection.Close();
			}
			foreach (ListItem oBenefit in rgBenefits)
			{
				DataGridBoolColumn oStyle = new DataGridBoolColumnStyle();
				oStyle.AllowNull = false;
				oStyle.HeaderText = oBenefit.Text;
				ctlGrid.AddColumnAndStyle(oStyle, typeof(bool), true);
			}
			foreach (ListItem oPerson in rgPeople)
			{
				object[] rgValues = new object[2 + rgBenefits.Length];
				rgValues[0] = oPerson.Text;
				rgValues[1] = oPerson.Key;
				for (int i = 0; i < rgBenefits.Length; i++)
				{
					rgValues[2 + i] = oEnrolled.ContainsKey(oPerson.Key + "/" + rgBenefits[i].Key);
				}
				ctlGrid.Rows.Add(rgValues);
			}
			ctlGrid.Bind();
		}

		/// <summary>
		/// Opens the employee of the current row on the Payroll, Compensation & Benefits tab.
		/// </summary>
		private void btnOpen_Click(object sender, EventArgs e)
		{
			DataRow oRow = ctlGrid.CurrentRow;
			if (oRow != null)
			{
				m_fnOpenPersonBenefits(Convert.ToInt32(oRow["ID"]));
			}
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void frmBenefitsGrid_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				Hide();
			}
		}

		private void InitializeComponent()
		{
			this.ctlGrid = new ctlAxGrid();
			this.pnlButtons = new Panel();
			this.btnOpen = new Button();
			this.btnClose = new Button();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// ctlGrid
			// 
			this.ctlGrid.AllowNew = false;
			this.ctlGrid.AllowDelete = false;
			this.ctlGrid.Dock = DockStyle.Fill;
			this.ctlGrid.Name = "ctlGrid";
			this.ctlGrid.ReadOnly = true;
			this.ctlGrid.TabIndex = 0;
			this.ctlGrid.DataGrid.DoubleClick += new EventHandler(this.btnOpen_Click);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.AddRange(new Control[] {this.btnOpen, this.btnClose});
			this.pnlButtons.Dock = DockStyle.Bottom;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(560, 36);
			this.pnlButtons.TabIndex = 1;
			// 
			// btnOpen
			// 
			this.btnOpen.Location = new System.Drawing.Point(8, 6);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(120, 24);
			this.btnOpen.TabIndex = 0;
			this.btnOpen.Text = "&Open Employee";
			this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(136, 6);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(92, 24);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			// 
			// frmBenefitsGrid
			// 
			this.ClientSize = new System.Drawing.Size(560, 360);
			this.Controls.AddRange(new Control[] {this.ctlGrid, this.pnlButtons});
			this.Name = "frmBenefitsGrid";
			this.Text = "Benefits Grid";
			this.FormClosing += new FormClosingEventHandler(this.frmBenefitsGrid_FormClosing);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
