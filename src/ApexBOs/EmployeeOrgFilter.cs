using ApexBaseClasses;

namespace ApexBOs
{
	/// <summary>
	/// Which employees a report takes, by organization. A null ID takes every value.
	/// </summary>
	public class EmployeeOrgFilter
	{
		private NullableID m_oManagerID = new NullableID();
		private NullableID m_oDepartmentID = new NullableID();
		private NullableID m_oDivisionID = new NullableID();
		private NullableID m_oShiftID = new NullableID();
		private NullableID m_oLocationID = new NullableID();

		public NullableID ManagerID
		{
			get { return m_oManagerID; }
			set { m_oManagerID = value; }
		}

		public NullableID DepartmentID
		{
			get { return m_oDepartmentID; }
			set { m_oDepartmentID = value; }
		}

		public NullableID DivisionID
		{
			get { return m_oDivisionID; }
			set { m_oDivisionID = value; }
		}

		public NullableID ShiftID
		{
			get { return m_oShiftID; }
			set { m_oShiftID = value; }
		}

		public NullableID LocationID
		{
			get { return m_oLocationID; }
			set { m_oLocationID = value; }
		}
	}
}
