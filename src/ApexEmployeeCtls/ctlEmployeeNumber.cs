using System;
using System.Windows.Forms;
using ApexBOs;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The employee's number.
	/// </summary>
	public class ctlEmployeeNumber : UserControl
	{
		private string m_tEmployeeNumber = "";
		private int m_iEmployeeID;
		private bool m_fDirty;

		public event EventHandler DirtyRaised;

		public ctlEmployeeNumber()
		{
		}

		public string EmployeeNumber
		{
			get { return m_tEmployeeNumber; }
			set { m_tEmployeeNumber = value; }
		}

		/// <summary>
		/// The employee whose number this is.
		/// </summary>
		public int EmployeeID
		{
			get { return m_iEmployeeID; }
			set { m_iEmployeeID = value; }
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
