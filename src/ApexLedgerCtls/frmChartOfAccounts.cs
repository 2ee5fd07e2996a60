using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexLedgerCtls
{
	/// <summary>
	/// The chart of accounts.
	/// </summary>
	public class frmChartOfAccounts : System.Windows.Forms.Form
	{
		public frmChartOfAccounts()
		{
		}

		public void Show(Form owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
