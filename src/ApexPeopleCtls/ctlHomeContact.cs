using System;
using System.Windows.Forms;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's home phone, home fax and home e-mail.
	/// </summary>
	public class ctlHomeContact : UserControl
	{
		private string m_tHomePhone = "";
		private string m_tHomeFax = "";
		private string m_tEmail = "";
		private bool m_fDirty;

		public event EventHandler DirtyRaised;

		public ctlHomeContact()
		{
		}

		public string HomePhone
		{
			get { return m_tHomePhone; }
			set { m_tHomePhone = value; }
		}

		public string HomeFax
		{
			get { return m_tHomeFax; }
			set { m_tHomeFax = value; }
		}

		public string Email
		{
			get { return m_tEmail; }
			set { m_tEmail = value; }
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
