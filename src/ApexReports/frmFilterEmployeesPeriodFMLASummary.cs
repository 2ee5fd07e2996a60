using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the summary of FMLA, grouped one way.
	/// </summary>
	public class frmFilterEmployeesPeriodFMLASummary : System.Windows.Forms.Form
	{
		public frmFilterEmployeesPeriodFMLASummary()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, FMLASummaryGroupByEnum groupBy)
		{
			throw new NotImplementedException();
		}
	}
}
