using ApexBaseClasses;

namespace ApexBOs
{
	/// <summary>
	/// Which employees a report takes, by organization. A null ID takes every value.
	/// </summary>
	public class EmployeeOrgFilter
	{
		/// <summary>
		/// The condition on People p that takes the filter's employees, given Args.
		/// </summary>
		public const string Where = "(@ManagerID IS NULL OR p.ManagerID = @ManagerID) AND (@DepartmentID IS NULL OR p.DepartmentID = @DepartmentID)"
			+ " AND (@DivisionID IS NULL OR p.DivisionID = @DivisionID) AND (@ShiftID IS NULL OR p.ShiftID = @ShiftID) AND (@LocationID IS NULL OR p.LocationID = @LocationID)";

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

		/// <summary>
		/// The parameters of Where, as Data's pairs of name and value.
		/// </summary>
		public object[] Args()
		{
			return new object[] { "@ManagerID", m_oManagerID, "@DepartmentID", m_oDepartmentID, "@DivisionID", m_oDivisionID, "@ShiftID", m_oShiftID, "@LocationID", m_oLocationID };
		}
	}
}
