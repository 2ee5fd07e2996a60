using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexRecruitmentCtls
{
	/// <summary>
	/// Lists and edits the positions (jobs).
	/// </summary>
	public class frmPositions : System.Windows.Forms.Form
	{
		public frmPositions()
		{
		}

		public void Show(Form owner, SqlConnection connection, RequerySync positionsSync, string currency)
		{
			throw new NotImplementedException();
		}
	}
}
