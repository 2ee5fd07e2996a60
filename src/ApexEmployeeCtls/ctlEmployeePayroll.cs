using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;
using ApexHRClasses;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The employee's payroll settings and compensation history (Payroll,
	/// Compensation & Benefits tab).
	/// </summary>
	public class ctlEmployeePayroll : UserControl
	{
		private bool m_fSalaried;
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
		}

		public bool Salaried
		{
			get { return m_fSalaried; }
			set { m_fSalaried = value; }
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
		/// True once the user changed a value that is not yet saved.
		/// </summary>
		public bool Dirty
		{
			get { return m_fDirty; }
			set { m_fDirty = value; }
		}

		public void InitWithOpenConnection(SqlConnection openConnection, ApexHelp help, IBenefitSync benefitSync, string currency, ReturnStringDelegate fnFullName)
		{
		}

		public void SetPermission(ReadWriteEnum payPermission, ReadWriteCreateDeleteEnum compensationPermission)
		{
			Enabled = (payPermission & ReadWriteEnum.Write) != 0;
		}

		public void Requery(int employeeID)
		{
			m_nEmployeeID.ID = employeeID;
		}

		/// <summary>
		/// Reloads the compensation history of the employee already loaded.
		/// </summary>
		public void Requery()
		{
		}
	}
}
