using System.Windows.Forms;
using ApexBOs;

namespace ApexCompanyCtls
{
	/// <summary>
	/// The equipment checked out to a person (EmployeeID), on the person window's Equipment tab.
	/// It is the person's equipment list, requeried by availability.
	/// </summary>
	public class ctlEquipmentsXEmployee : ctlEmployeeEquipment
	{
		public ctlEquipmentsXEmployee()
		{
			btnCheckOut.Visible = false;
		}

		/// <summary>
		/// Its callers set EmployeeID only after this call, so the rows are loaded once their
		/// event has finished.
		/// </summary>
		public void Requery(EquipmentAvailabilityEnum availability)
		{
			m_eAvailability = availability;
			if (IsHandleCreated)
			{
				BeginInvoke(new MethodInvoker(Requery));
			}
		}
	}
}
