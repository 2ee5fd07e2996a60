using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexHRClasses;

namespace ApexReports
{
	/// <summary>
	/// Filter for the employee profile report: an employee and the sections to show. The main
	/// window passes NonOption, a person window All: every section is checked at first.
	/// </summary>
	public class frmFilterEmployeeProfile : frmFilterEmployeeSub
	{
		private CheckedListBox lstSections;

		public frmFilterEmployeeProfile() : base("Employee Profile", FilterFieldsEnum.Person)
		{
			SetPeriod(PeriodOptionEnum.All);
			lstSections = new CheckedListBox();
			lstSections.CheckOnClick = true;
			lstSections.Height = 160;
			lstSections.Name = "lstSections";
			AddField("&Sections:", lstSections);
		}

		public DialogResult ShowDialog(IWin32Window owner, Form mainForm, SqlConnection connection, EmployeeProfileReportSectionEnum sectionMask, NullableID personID)
		{
			foreach (ListItem oItem in EmployeeProfileReport.Sections())
			{
				lstSections.Items.Add(oItem, (oItem.Key & (int) sectionMask) != 0);
			}
			return ShowDialog(owner, connection, personID);
		}

		protected override ReportBase Run()
		{
			m_eSections = 0;
			foreach (ListItem oItem in lstSections.CheckedItems)
			{
				m_eSections |= (EmployeeProfileReportSectionEnum) oItem.Key;
			}
			return base.Run();
		}
	}
}
