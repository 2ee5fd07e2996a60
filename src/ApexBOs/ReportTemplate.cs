using System.Collections;
using System.Data.SqlClient;
using ApexBaseClasses;

namespace ApexBOs
{
	/// <summary>
	/// A saved tabular report: its name, the people fields it shows (boxed PeopleFieldEnum) and
	/// which employees it takes.
	/// </summary>
	public class ReportTemplate
	{
		public int ID;
		public string Template = "";
		public ArrayList FieldIDs = new ArrayList();
		public NullableID ManagerID = new NullableID();
		public bool NoManager;
		public NullableID DepartmentID = new NullableID();
		public NullableID DivisionID = new NullableID();
		public NullableID ShiftID = new NullableID();
		public NullableID LocationID = new NullableID();

		/// <summary>
		/// A batch of the people the template takes: the active employees its filters match.
		/// </summary>
		public virtual int Batch(SqlConnection connection)
		{
			return BAMUtilities.Batch(connection, ManagerID, NoManager, new NullableID(), DepartmentID, DivisionID, ShiftID, LocationID, new TriState(true));
		}
	}
}
