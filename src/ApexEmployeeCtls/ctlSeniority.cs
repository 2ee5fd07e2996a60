using System;
using System.Windows.Forms;
using ApexBOs;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The date the employee's seniority begins.
	/// </summary>
	public class ctlSeniority : UserControl
	{
		private DateTime m_dtSeniorityBegins = DateTime.Today;
		private bool m_fDirty;

		public event EventHandler DirtyRaised;

		public ctlSeniority()
		{
		}

		public DateTime SeniorityBegins
		{
			get { return m_dtSeniorityBegins; }
			set { m_dtSeniorityBegins = value; }
		}

		/// <summary>
		/// True once the user changed a value that is not yet saved.
		/// </summary>
		public bool Dirty
		{
			get { return m_fDirty; }
			set { m_fDirty = value; }
		}

		public void SetPermission(ReadWriteEnum permission)
		{
			throw new NotImplementedException();
		}
	}
}
