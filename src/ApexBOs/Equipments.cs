using System.Data;
using System.Data.SqlClient;
using ApexBaseClasses;

namespace ApexBOs
{
	/// <summary>
	/// The company's equipment and who has each piece checked out.
	/// </summary>
	public class Equipments
	{
		/// <summary>
		/// The equipment by description (ID, Description, SerialNumber, Value, PurchaseDate,
		/// PersonID, OutTo, CheckedOut): all, the available pieces, or the pieces out (to the
		/// person where one is given).
		/// </summary>
		public static DataTable List(SqlConnection connection, EquipmentAvailabilityEnum availability, NullableID personID)
		{
			string tWhere = "";
			if (availability == EquipmentAvailabilityEnum.AvailableOnly)
			{
				tWhere = "WHERE e.PersonID IS NULL ";
			}
			else if (availability == EquipmentAvailabilityEnum.OutOnly)
			{
				tWhere = personID.IsNull ? "WHERE e.PersonID IS NOT NULL " : "WHERE e.PersonID = @PersonID ";
			}
			return Data.Table(connection, "SELECT e.ID, e.Description, e.SerialNumber, e.Value, e.PurchaseDate, e.PersonID, p.ListAs AS OutTo, e.CheckedOut " +
				"FROM Equipment e LEFT JOIN People p ON p.ID = e.PersonID " + tWhere + "ORDER BY e.Description, e.ID", "@PersonID", personID);
		}
	}
}
