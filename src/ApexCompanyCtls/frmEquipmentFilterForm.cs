/*
 * Adds an availability combo to the report filter. Its index is cast to and from
 * EquipmentAvailabilityEnum, so the item order All, Available, Checked out must match the enum's
 * values. Run saves the choice to the user's settings, and fetches the rows through
 * Equipments.List. It keeps six columns, renames them, and hands the table to a new ReportBase.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;
using ApexHRClasses;
using ApexReports;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Filter for the equipment report: all the equipment, the pieces available, or those checked
	/// out (to the employee, where one is picked). The user's settings keep the choice.
	/// </summary>
	public class frmEquipmentFilterForm : frmReportFilter
	{
		private ctlAxCombo cboAvailability;
		private UserSettings m_oSettings;

		public frmEquipmentFilterForm() : base("Equipment", FilterFieldsEnum.Person)
		{
			cboAvailability = new ctlAxCombo();
			cboAvailability.Items.AddRange(new object[] {"All", "Available", "Checked out"});
			cboAvailability.Name = "cboAvailability";
			AddField("&Show:", cboAvailability);
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, EquipmentAvailabilityEnum availability, NullableID personID, UserSettings settings)
		{
			m_oSettings = settings;
			// SelectedIndex must name an item, so an availability value outside 0 to 2 throws.
			cboAvailability.SelectedIndex = (int) availability;
			return ShowDialog(owner, connection, personID);
		}

		/// <summary>
		/// The employees under "(All)", which takes the pieces out to anyone.
		/// </summary>
		protected override void LoadChoices()
		{
			base.LoadChoices();
			// Inserted after base.LoadChoices fills the list, so (All), ID 0, comes first. It is
			// selected when no person was given.
			cboPerson.Items.Insert(0, new ListItem(0, "(All)"));
			cboPerson.SelectedInt = m_oPersonID.IsNull ? 0 : m_oPersonID.ID;
		}

		protected override string ReportTitle
		{
			// The person's name is added only for checked-out pieces with a person picked. With
			// (All), the title ends at Checked out.
			get { return Text + ": " + cboAvailability.Text + (cboAvailability.SelectedIndex == (int) EquipmentAvailabilityEnum.CheckedOutOnly && !PersonID.IsNull ? " to " + cboPerson.Text : ""); }
		}

		protected override ReportBase Run()
		{
			EquipmentAvailabilityEnum eAvailability = (EquipmentAvailabilityEnum) cboAvailability.SelectedIndex;
			// With null settings, the choice is simply not kept.
			if (m_oSettings != null)
			{
				m_oSettings.FilterEquipmentAvailability = eAvailability;
			}
			DataTable oRows;
			m_oConnection.Open();
			try
			{
				oRows = Equipments.List(m_oConnection, eAvailability, PersonID);
			}
			finally
			{
				m_oConnection.Close();
			}
			// ToTable keeps just these columns in this order, so the headings below rename them by
			// position.
			oRows = new DataView(oRows).ToTable(false, "Description", "SerialNumber", "Value", "PurchaseDate", "OutTo", "CheckedOut");
			string[] rgHeadings = {"Description", "Serial Number", "Value", "Purchased", "Checked Out To", "Checked Out"};
			for (int i = 0; i < rgHeadings.Length; i++)
			{
				oRows.Columns[i].ColumnName = rgHeadings[i];
			}
			ReportBase oReport = new ReportBase(ReportTitle);
			oReport.Run(oRows);
			return oReport;
		}
	}
}
