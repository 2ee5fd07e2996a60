using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexReports
{
	/// <summary>
	/// Filter for the employee profile report. The main window passes NonOption, a person window All.
	/// </summary>
	public class frmFilterEmployeeProfile : System.Windows.Forms.Form
	{
		public frmFilterEmployeeProfile()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, Form mainForm, SqlConnection connection, EmployeeProfileReportSectionEnum sectionMask, NullableID personID)
		{
			throw new NotImplementedException();
		}
	}
}
