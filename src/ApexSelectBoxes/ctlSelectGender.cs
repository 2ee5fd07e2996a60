using System;
using ApexBaseCtls;
using ApexBOs;

namespace ApexSelectBoxes
{
	/// <summary>
	/// Picks the person's gender.
	/// </summary>
	public class ctlSelectGender : ctlAxCombo
	{
		private bool m_fMale;

		public ctlSelectGender()
		{
		}

		public bool Male
		{
			get { return m_fMale; }
			set { m_fMale = value; }
		}

		public void SetPermission(ReadWriteEnum permission)
		{
			throw new NotImplementedException();
		}
	}
}
