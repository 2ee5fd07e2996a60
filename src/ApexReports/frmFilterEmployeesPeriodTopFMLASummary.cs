using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the top users of FMLA.
	/// </summary>
	public class frmFilterEmployeesPeriodTopFMLASummary : System.Windows.Forms.Form
	{
		public frmFilterEmployeesPeriodTopFMLASummary()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
