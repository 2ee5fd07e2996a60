using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the list of employees with a chosen certification.
	/// </summary>
	public class frmFilterCertificationListEmployees : System.Windows.Forms.Form
	{
		public frmFilterCertificationListEmployees()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
