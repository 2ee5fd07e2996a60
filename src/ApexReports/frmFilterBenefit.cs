using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// Filter for the list of participants in one benefit.
	/// </summary>
	public class frmFilterBenefit : System.Windows.Forms.Form
	{
		public frmFilterBenefit()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, string currency)
		{
			throw new NotImplementedException();
		}
	}
}
