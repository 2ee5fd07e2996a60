using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;
using ApexHRClasses;
using ctlEmployeeCtls;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The employee's payroll settings and compensation history (Payroll,
	/// Compensation & Benefits tab): the pay basis, the pay rate and its period, the benefit
	/// enrolments and, read-only, the compensation history (the position rows, which the hire and
	/// promote wizards add to). The current pay is the latest history row; a changed rate or
	/// period is saved as a new row dated today. Apply writes all this through Save.
	/// </summary>
	public class ctlEmployeePayroll : UserControl
	{
		private ctlAxEditor ctlPay;
		private ctlBenefitChoices ctlBenefits;
		private ctlEmployeePositions ctlHistory;
		private SqlConnection m_oConnection;
		private IBenefitSync m_oBenefitSync;
		private int m_iPositionID;
		private decimal m_dPay;
		private int m_iPeriodID;
		private decimal m_dOTPayMultiplier = 1.5m;
		private decimal m_dHolidayPayMultiplier = 1m;
		private decimal m_dWeekendPayMultiplier = 1m;
		private OTBasisEnum m_eOTBasis = OTBasisEnum.Weekly;
		private int m_iFilingStatusID;
		private int m_iFITExemptions = 1;
		private bool m_fDirectDeposit;
		private decimal m_dFirstPayrollPayment;
		private NullableID m_nEmployeeID = new NullableID();
		private bool m_fDirty;

		public event EventHandler DirtyRaised;

		public ctlEmployeePayroll()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The pay basis: salaried, or paid by the hour.
		/// </summary>
		public bool Salaried
		{
			get { return (int) ctlPay.Get("Basis") == 1; }
			set { ctlPay.Set("Basis", value ? 1 : 0); }
		}

		public decimal OTPayMultiplier
		{
			get { return m_dOTPayMultiplier; }
			set { m_dOTPayMultiplier = value; }
		}

		public decimal HolidayPayMultiplier
		{
			get { return m_dHolidayPayMultiplier; }
			set { m_dHolidayPayMultiplier = value; }
		}

		public decimal WeekendPayMultiplier
		{
			get { return m_dWeekendPayMultiplier; }
			set { m_dWeekendPayMultiplier = value; }
		}

		public OTBasisEnum OTBasis
		{
			get { return m_eOTBasis; }
			set { m_eOTBasis = value; }
		}

		public int FilingStatusID
		{
			get { return m_iFilingStatusID; }
			set { m_iFilingStatusID = value; }
		}

		public int FITExemptions
		{
			get { return m_iFITExemptions; }
			set { m_iFITExemptions = value; }
		}

		public bool DirectDeposit
		{
			get { return m_fDirectDeposit; }
			set { m_fDirectDeposit = value; }
		}

		public decimal FirstPayrollPayment
		{
			get { return m_dFirstPayrollPayment; }
			set { m_dFirstPayrollPayment = value; }
		}

		/// <summary>
		/// The employee whose history is loaded; null when none is. Never null itself.
		/// </summary>
		public NullableID EmployeeID
		{
			get { return m_nEmployeeID; }
		}

		/// <summary>
		/// True once the user changed a value that is not yet saved. Set false once saved: the
		/// benefits grid is told, and the tab reloads when the window's save is done.
		/// </summary>
		public bool Dirty
		{
			get { return m_fDirty; }
			set
			{
				if (!value && m_fDirty)
				{
					ctlBenefits.AcceptChanges();
					if (m_oBenefitSync != null)
					{
						m_oBenefitSync.Requery();
					}
					if (IsHandleCreated)
					{
						BeginInvoke(new MethodInvoker(Requery));
					}
				}
				m_fDirty = value;
			}
		}

		public void InitWithOpenConnection(SqlConnection openConnection, ApexHelp help, IBenefitSync benefitSync, string currency, ReturnStringDelegate fnFullName)
		{
			m_oConnection = openConnection;
			m_oBenefitSync = benefitSync;
			ctlPay.Fill("PeriodID", Periods.ListAsListItems(openConnection), false);
			ctlBenefits.Init(openConnection);
			ctlHistory.Init(openConnection);
		}

		public void SetPermission(ReadWriteEnum payPermission, ReadWriteCreateDeleteEnum compensationPermission)
		{
			Enabled = (payPermission & ReadWriteEnum.Write) != 0;
			ctlHistory.PermissionDenied = (compensationPermission & ReadWriteCreateDeleteEnum.Read) == 0;
		}

		public void Requery(int employeeID)
		{
			m_nEmployeeID.ID = employeeID;
			Requery();
		}

		/// <summary>
		/// Reloads the pay, the enrolments and the compensation history of the employee already
		/// loaded.
		/// </summary>
		public void Requery()
		{
			if (m_nEmployeeID.IsNull || IsDisposed)
			{
				return;
			}
			m_oConnection.Open();
			try
			{
				DataTable oLast = Data.Table(m_oConnection, "SELECT PositionID, Pay, PeriodID FROM EmployeePositions WHERE PersonID = @ID ORDER BY Date DESC, ID DESC", "@ID", m_nEmployeeID.ID);
				m_iPositionID = oLast.Rows.Count == 0 ? 0 : Convert.ToInt32(oLast.Rows[0]["PositionID"]);
				m_dPay = oLast.Rows.Count == 0 ? 0 : Convert.ToDecimal(oLast.Rows[0]["Pay"]);
				m_iPeriodID = oLast.Rows.Count == 0 ? 0 : Convert.ToInt32(oLast.Rows[0]["PeriodID"]);
			}
			finally
			{
				m_oConnection.Close();
			}
			ctlPay.Set("Pay", m_dPay);
			ctlPay.Set("PeriodID", m_iPeriodID);
			ctlBenefits.Requery(m_nEmployeeID.ID);
			ctlHistory.Requery(m_nEmployeeID.ID);
		}

		/// <summary>
		/// Writes a changed pay rate or period as a new compensation row, and the enrolments,
		/// inside the caller's transaction.
		/// </summary>
		public void Save(SqlTransaction transaction)
		{
			decimal dPay = (decimal) ctlPay.Get("Pay");
			int nPeriodID = (int) ctlPay.Get("PeriodID");
			if (!m_nEmployeeID.IsNull && (dPay != m_dPay || nPeriodID != m_iPeriodID))
			{
				Employees.AddPosition(transaction, m_nEmployeeID.ID, DateTime.Today, m_iPositionID, dPay, nPeriodID, "Pay change");
			}
			ctlBenefits.Save(transaction);
		}

		private void HandleDirty(object sender, EventArgs e)
		{
			m_fDirty = true;
			if (DirtyRaised != null)
			{
				DirtyRaised(this, EventArgs.Empty);
			}
		}

		private void InitializeComponent()
		{
			this.ctlPay = new ctlAxEditor();
			this.ctlBenefits = new ctlBenefitChoices("EmployeeBenefits", "Enrolled", "Started", "Since", typeof(DateTime));
			this.ctlHistory = new ctlEmployeePositions();
			this.SuspendLayout();
			// 
			// ctlPay
			// 
			this.ctlPay.AddCombo("Basis", "Pay basis").Items.AddRange(new object[] {new ListItem(0, "Hourly"), new ListItem(1, "Salaried")});
			this.ctlPay.AddNumber("Pay", "Pay rate", 2);
			this.ctlPay.AddCombo("PeriodID", "Per");
			this.ctlPay.Location = new System.Drawing.Point(0, 0);
			this.ctlPay.Name = "ctlPay";
			this.ctlPay.Size = new System.Drawing.Size(320, 67);
			this.ctlPay.TabIndex = 0;
			this.ctlPay.DirtyRaised += new EventHandler(this.HandleDirty);
			// 
			// ctlBenefits
			// 
			this.ctlBenefits.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.ctlBenefits.Caption = "Benefits";
			this.ctlBenefits.Location = new System.Drawing.Point(0, 72);
			this.ctlBenefits.Name = "ctlBenefits";
			this.ctlBenefits.Size = new System.Drawing.Size(320, 290);
			this.ctlBenefits.TabIndex = 1;
			this.ctlBenefits.DirtyRaised += new EventHandler(this.HandleDirty);
			// 
			// ctlHistory
			// 
			this.ctlHistory.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.ctlHistory.Caption = "Compensation history";
			this.ctlHistory.Location = new System.Drawing.Point(328, 0);
			this.ctlHistory.Name = "ctlHistory";
			this.ctlHistory.ReadOnly = true;
			this.ctlHistory.AllowNew = false;
			this.ctlHistory.AllowDelete = false;
			this.ctlHistory.Size = new System.Drawing.Size(336, 362);
			this.ctlHistory.TabIndex = 2;
			// 
			// ctlEmployeePayroll
			// 
			this.Controls.AddRange(new Control[] {this.ctlPay, this.ctlBenefits, this.ctlHistory});
			this.Name = "ctlEmployeePayroll";
			this.Size = new System.Drawing.Size(664, 362);
			this.ResumeLayout(false);
		}
	}
}
