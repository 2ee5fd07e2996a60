using System;
using System.Windows.Forms;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's other phones: mobile, pager, home office, toll-free and work fax.
	/// </summary>
	public class ctlImportantPhone : UserControl
	{
		private string m_tMobilePhone = "";
		private string m_tPager = "";
		private string m_tHomeOfficePhone = "";
		private string m_tTollFreePhone = "";
		private string m_tWorkFax = "";
		private bool m_fDirty;

		public event EventHandler DirtyRaised;

		public ctlImportantPhone()
		{
		}

		public string MobilePhone
		{
			get { return m_tMobilePhone; }
			set { m_tMobilePhone = value; }
		}

		public string Pager
		{
			get { return m_tPager; }
			set { m_tPager = value; }
		}

		public string HomeOfficePhone
		{
			get { return m_tHomeOfficePhone; }
			set { m_tHomeOfficePhone = value; }
		}

		public string TollFreePhone
		{
			get { return m_tTollFreePhone; }
			set { m_tTollFreePhone = value; }
		}

		public string WorkFax
		{
			get { return m_tWorkFax; }
			set { m_tWorkFax = value; }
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
