/*
 * Report filter for one person that runs EmployeeProfileReport on the section mask and caption
 * given to ShowDialog.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexHRClasses;

namespace ApexReports
{
	/// <summary>
	/// One section of the employee profile, for one employee.
	/// </summary>
	public class frmFilterEmployeeSub : frmReportFilter
	{
		/// <summary>
		/// Protected so that derived filters built through the protected constructor can set the
		/// mask.
		/// </summary>
		protected EmployeeProfileReportSectionEnum m_eSections;

		public frmFilterEmployeeSub() : this("", FilterFieldsEnum.Person)
		{
			// Starts with the whole period so dated sections are not cut by a default range.
			SetPeriod(PeriodOptionEnum.All);
		}

		protected frmFilterEmployeeSub(string title, FilterFieldsEnum fields) : base(title, fields)
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, NullableID personID, EmployeeProfileReportSectionEnum sectionMask, string caption)
		{
			m_eSections = sectionMask;
			Text = caption;
			return ShowDialog(owner, connection, personID);
		}

		protected override ReportBase Run()
		{
			EmployeeProfileReport oReport = new EmployeeProfileReport(ReportTitle);
			// Args supplies @PersonID and the period. The report opens and closes m_oConnection
			// itself.
			oReport.Run(m_oConnection, m_eSections, Args());
			return oReport;
		}
	}
}
