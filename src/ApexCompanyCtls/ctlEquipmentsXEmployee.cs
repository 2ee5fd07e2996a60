using ApexBOs;

namespace ApexCompanyCtls
{
	/// <summary>
	/// The equipment checked out to a person (EmployeeID), on the person window's Equipment tab.
	/// It is the person's equipment list, requeried by availability.
	/// </summary>
	public class ctlEquipmentsXEmployee : ctlEmployeeEquipment
	{
		public void Requery(EquipmentAvailabilityEnum availability)
		{
		}
	}
}
