using System;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;
using ApexHRClasses;

namespace ApexLeaveCtls
{
	/// <summary>
	/// The leave grid, an MDI child that the main window makes once and shows again. It opens a
	/// person on the Leave tab through the delegate given to Init.
	/// </summary>
	public class frmLeaveMonster : System.Windows.Forms.Form
	{
		private Global m_oGlobal;
		private IntDelegate m_fnOpenPersonLeave;

		public frmLeaveMonster()
		{
		}

		/// <summary>
		/// Must be called before Show.
		/// </summary>
		public void Init(Global global, IntDelegate fnOpenPersonLeave)
		{
			m_oGlobal = global;
			m_fnOpenPersonLeave = fnOpenPersonLeave;
		}

		public void Show(Form mdiParent)
		{
			throw new NotImplementedException();
		}

		public PeriodOption LeaveFilterPeriod
		{
			get { throw new NotImplementedException(); }
		}
	}
}
