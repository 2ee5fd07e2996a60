using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;
using ApexHRClasses;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The employee's department, division, location, shift and manager.
	/// </summary>
	public class ctlOrganization : UserControl
	{
		private int m_iDepartmentID;
		private int m_iDivisionID;
		private int m_iLocationID;
		private int m_iShiftID;
		private NullableID m_nManagerID = new NullableID();
		private bool m_fDirty;

		public event EventHandler DirtyRaised;

		public ctlOrganization()
		{
		}

		public int DepartmentID
		{
			get { return m_iDepartmentID; }
			set { m_iDepartmentID = value; }
		}

		public int DivisionID
		{
			get { return m_iDivisionID; }
			set { m_iDivisionID = value; }
		}

		public int LocationID
		{
			get { return m_iLocationID; }
			set { m_iLocationID = value; }
		}

		public int ShiftID
		{
			get { return m_iShiftID; }
			set { m_iShiftID = value; }
		}

		/// <summary>
		/// The manager chosen; null for none. Never null itself.
		/// </summary>
		public NullableID ManagerID
		{
			get { return m_nManagerID; }
		}

		/// <summary>
		/// True once the user changed a value that is not yet saved.
		/// </summary>
		public bool Dirty
		{
			get { return m_fDirty; }
			set { m_fDirty = value; }
		}

		public void SetPermission(ReadWriteEnum permission)
		{
			throw new NotImplementedException();
		}

		/// <summary>
		/// Fills the choice lists and selects the manager, on the caller's open connection.
		/// </summary>
		public void Requery(SqlConnection openConnection, NullableID managerID, RequerySyncs syncs)
		{
			throw new NotImplementedException();
		}
	}
}
