using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// Edits the stages of succession.
	/// </summary>
	public class frmEmployeeSuccessorStages : Form
	{
		public frmEmployeeSuccessorStages()
		{
		}

		/// <summary>
		/// Signals stagesSync when the list changed.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, RequerySync stagesSync)
		{
			throw new NotImplementedException();
		}
	}
}
