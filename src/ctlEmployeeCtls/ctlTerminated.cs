using System;
using System.Windows.Forms;
using ApexBOs;

namespace ctlEmployeeCtls
{
	/// <summary>
	/// The reason for the employee's termination and whether to rehire.
	/// </summary>
	public class ctlTerminated : UserControl
	{
		private string m_tReason = "";
		private bool m_fRehire;
		private bool m_fDirty;

		public event EventHandler DirtyRaised;

		public ctlTerminated()
		{
		}

		public string Reason
		{
			get { return m_tReason; }
			set { m_tReason = value; }
		}

		public bool Rehire
		{
			get { return m_fRehire; }
			set { m_fRehire = value; }
		}

		/// <summary>
		/// True once the user changed a value that is not yet saved.
		/// </summary>
		public bool Dirty
		{
			get { return m_fDirty; }
		}

		public void SetPermission(ReadWriteEnum permission)
		{
			throw new NotImplementedException();
		}
	}
}
