using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;
using ApexHRClasses;

namespace ApexActivitiesCtls
{
	/// <summary>
	/// The list of tasks and reminders, an MDI child. A person window passes no user settings and
	/// its own person as the filter.
	/// </summary>
	public class frmTasks : System.Windows.Forms.Form
	{
		public frmTasks()
		{
		}

		public void Show(SqlConnection connection, RequerySync tasksSync, Form mdiParent, UserSettings settings,
			TaskFilterStatusEnum taskStatus, PeriodOptionEnum reminderPeriod, NullableID personID, bool enableAssignedBy,
			IntPersonTabDelegate fnOpenPerson, ApexHelp help)
		{
			throw new NotImplementedException();
		}
	}
}
