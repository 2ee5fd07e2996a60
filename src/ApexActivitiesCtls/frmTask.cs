using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexHRClasses;

namespace ApexActivitiesCtls
{
	/// <summary>
	/// Adds one task.
	/// </summary>
	public class frmTask : System.Windows.Forms.Form
	{
		public frmTask()
		{
		}

		public void Show(Form owner, RequerySync tasksSync, SqlConnection connection, ApexHelp help, IntPersonTabDelegate fnOpenPerson)
		{
			throw new NotImplementedException();
		}
	}
}
