using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Shows the text an export produced for a batch of people.
	/// </summary>
	public class frmHugeTextBox : System.Windows.Forms.Form
	{
		public frmHugeTextBox()
		{
		}

		public void Show(Form owner, SqlConnection connection, int exportID, int batchID)
		{
			throw new NotImplementedException();
		}
	}
}
