using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// Enters timecards for many employees at once.
	/// </summary>
	public class frmEmployeeTimeAdd : Form
	{
		public frmEmployeeTimeAdd()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			throw new NotImplementedException();
		}
	}
}
