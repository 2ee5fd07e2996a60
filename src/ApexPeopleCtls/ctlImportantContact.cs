using System;
using System.Windows.Forms;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's work phone, extension, phone note and work e-mail.
	/// </summary>
	public class ctlImportantContact : UserControl
	{
		private string m_tWorkPhone = "";
		private string m_tExtension = "";
		private string m_tWorkPhoneNote = "";
		private string m_tWorkEmail = "";
		private bool m_fDirty;

		public event EventHandler DirtyRaised;

		public ctlImportantContact()
		{
		}

		public string WorkPhone
		{
			get { return m_tWorkPhone; }
			set { m_tWorkPhone = value; }
		}

		public string Extension
		{
			get { return m_tExtension; }
			set { m_tExtension = value; }
		}

		public string WorkPhoneNote
		{
			get { return m_tWorkPhoneNote; }
			set { m_tWorkPhoneNote = value; }
		}

		public string WorkEmail
		{
			get { return m_tWorkEmail; }
			set { m_tWorkEmail = value; }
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
