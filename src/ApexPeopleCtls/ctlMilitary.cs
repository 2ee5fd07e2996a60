using System;
using System.Windows.Forms;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's military service, one bit a kind of service.
	/// </summary>
	public class ctlMilitary : UserControl
	{
		private MilitaryServiceEnum m_eMilitaryMask = MilitaryServiceEnum.None;
		private bool m_fDirty;

		public event EventHandler DirtyRaised;

		public ctlMilitary()
		{
		}

		public MilitaryServiceEnum MilitaryMask
		{
			get { return m_eMilitaryMask; }
			set { m_eMilitaryMask = value; }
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
