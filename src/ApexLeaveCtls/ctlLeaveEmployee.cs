using System;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;
using ApexHRClasses;

namespace ApexLeaveCtls
{
	/// <summary>
	/// A person's leave, FMLA and tardiness history and accrual, on the person window's Leave tab.
	/// </summary>
	public class ctlLeaveEmployee : System.Windows.Forms.UserControl
	{
		private NullableID m_oEmployeeID = new NullableID();
		private bool m_fShowEarned;

		public ctlLeaveEmployee()
		{
		}

		/// <summary>
		/// The person shown; null when nothing is loaded.
		/// </summary>
		public NullableID EmployeeID
		{
			get { return m_oEmployeeID; }
			set { m_oEmployeeID = value; }
		}

		public bool ShowEarned
		{
			get { return m_fShowEarned; }
			set { m_fShowEarned = value; }
		}

		public PeriodOption LeaveFilterPeriod
		{
			get { throw new NotImplementedException(); }
		}

		public LeaveTypeX SelectedType
		{
			get { throw new NotImplementedException(); }
		}

		public void InitWithOpenConnection(Global global, ReturnDateTimeDelegate fnSeniority, ReturnBoolDelegate fnCleanSeniority, ReturnStringDelegate fnFullName)
		{
		}

		public void SetPermission(ReadWriteCreateDeleteEnum detailPermission, bool summaryPermission)
		{
			Enabled = (detailPermission & ReadWriteCreateDeleteEnum.Read) != 0;
		}

		public void Requery(int personID, DateTime seniorityBegins)
		{
			m_oEmployeeID.ID = personID;
		}

		public void Requery()
		{
		}

		public bool IsFMLASelected()
		{
			throw new NotImplementedException();
		}

		public void ShowAccrualPlans()
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Stops listening to the leave syncs, when the person window hides.
		/// </summary>
		public void Unsubscribe()
		{
		}
	}
}
