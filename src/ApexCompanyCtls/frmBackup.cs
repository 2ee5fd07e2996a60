using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Backs up the database.
	/// </summary>
	public class frmBackup : System.Windows.Forms.Form
	{
		public frmBackup()
		{
		}

		public void Start(SqlConnection connection, Form owner)
		{
			throw new NotImplementedException();
		}
	}
}
