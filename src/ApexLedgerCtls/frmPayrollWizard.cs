/*
 * Pays every active employee once on a chosen date. ShowDialog loads each employee's current pay
 * into the grid and keeps the connection. Cut Checks then writes one PayrollChecks row per loaded
 * row, all in one transaction, and closes with OK. Rows are read once, when the dialog opens, so
 * anything changed while it is open is not picked up.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseCtls;
using ApexBOs;

namespace ApexLedgerCtls
{
	/// <summary>
	/// Cuts payroll checks: for a pay date, lists the active employees with the pay of their
	/// latest position (their compensation) and records one check for each.
	/// </summary>
	public class frmPayrollWizard : System.Windows.Forms.Form
	{
		/// <summary>
		/// Each person's current position is the one with the latest Date; ties on that date go to
		/// the highest ID. Only people with bit 1 of RoleMask set and ActiveEmployee = 1 are
		/// listed. The Periods join is a LEFT JOIN, so Per is null when a position has no period.
		/// </summary>
		private const string ActivePay = "SELECT p.ID, p.ListAs AS Employee, ep.Pay, pr.Name AS Per FROM People p"
			+ " INNER JOIN EmployeePositions ep ON ep.PersonID = p.ID AND ep.ID = (SELECT MAX(e2.ID) FROM EmployeePositions e2 WHERE e2.PersonID = p.ID"
			+ " AND e2.Date = (SELECT MAX(e3.Date) FROM EmployeePositions e3 WHERE e3.PersonID = p.ID))"
			+ " LEFT JOIN Periods pr ON pr.ID = ep.PeriodID WHERE (p.RoleMask & 1) <> 0 AND p.ActiveEmployee = 1 ORDER BY p.ListAs";
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.DateTimePicker dtpPayDate;
		private System.Windows.Forms.DataGrid grdPay;
		private System.Windows.Forms.Button btnCut;
		private System.Windows.Forms.Button btnCancel;
		private SqlConnection m_oConnection;
		private DataTable m_oPay;

		public frmPayrollWizard()
		{
			InitializeComponent();
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			// The connection is kept so btnCut_Click can reuse it; it is opened only for the load
			// and closed in finally.
			m_oConnection = connection;
			m_oConnection.Open();
			try
			{
				m_oPay = Data.Table(m_oConnection, ActivePay);
			}
			finally
			{
				m_oConnection.Close();
			}
			grdPay.DataSource = m_oPay;
			return base.ShowDialog(owner);
		}

		/// <summary>
		/// Records a check of each employee's pay on the pay date, in one transaction.
		/// </summary>
		private void btnCut_Click(object sender, System.EventArgs e)
		{
			// With no rows, a warning is shown and the dialog stays open, so no empty transaction
			// is run.
			if (m_oPay.Rows.Count == 0)
			{
				StandardMsgs.Warn(this, "No active employee has a position with pay.", Text);
				return;
			}
			Data.InTransaction(m_oConnection, delegate(SqlTransaction oTransaction)
			{
				foreach (DataRow oRow in m_oPay.Rows)
				{
					// Each check's amount is the position's Pay exactly as loaded. The pay date's
					// time part is dropped with .Date, so every check carries midnight of the
					// chosen day.
					Data.Execute(oTransaction, "INSERT INTO PayrollChecks (PersonID, PayDate, Amount) VALUES (@PersonID, @PayDate, @Amount)",
						"@PersonID", oRow["ID"], "@PayDate", dtpPayDate.Value.Date, "@Amount", oRow["Pay"]);
				}
			});
			// Setting DialogResult on a modal form closes it and returns OK to the ShowDialog
			// caller.
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			this.lblDate = new System.Windows.Forms.Label();
			this.dtpPayDate = new System.Windows.Forms.DateTimePicker();
			this.grdPay = new System.Windows.Forms.DataGrid();
			this.btnCut = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize) (this.grdPay)).BeginInit();
			this.SuspendLayout();
			// 
			// lblDate
			// 
			this.lblDate.Location = new System.Drawing.Point(8, 12);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(64, 16);
			this.lblDate.Text = "&Pay date:";
			// 
			// dtpPayDate
			// 
			this.dtpPayDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpPayDate.Location = new System.Drawing.Point(80, 8);
			this.dtpPayDate.Name = "dtpPayDate";
			this.dtpPayDate.Size = new System.Drawing.Size(112, 20);
			this.dtpPayDate.TabIndex = 0;
			// 
			// grdPay
			// 
			this.grdPay.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.grdPay.CaptionVisible = false;
			this.grdPay.DataMember = "";
			this.grdPay.Location = new System.Drawing.Point(8, 36);
			this.grdPay.Name = "grdPay";
			this.grdPay.ReadOnly = true;
			this.grdPay.Size = new System.Drawing.Size(416, 240);
			this.grdPay.TabIndex = 1;
			// 
			// btnCut
			// 
			this.btnCut.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCut.Location = new System.Drawing.Point(248, 284);
			this.btnCut.Name = "btnCut";
			this.btnCut.Size = new System.Drawing.Size(88, 24);
			this.btnCut.TabIndex = 2;
			this.btnCut.Text = "C&ut Checks";
			this.btnCut.Click += new System.EventHandler(this.btnCut_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(344, 284);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// frmPayrollWizard
			// 
			this.AcceptButton = this.btnCut;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(432, 316);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblDate, this.dtpPayDate, this.grdPay, this.btnCut, this.btnCancel });
			this.Name = "frmPayrollWizard";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Cut Payroll Checks";
			((System.ComponentModel.ISupportInitialize) (this.grdPay)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
