/*
 * A two-item combo mapping Female to 0 and Male to 1, starting on Female. Male reads and writes
 * that int, and SetPermission enables the combo only when the Write right is set.
 */
using System;
using ApexBaseCtls;
using ApexBOs;

namespace ApexSelectBoxes
{
	/// <summary>
	/// Female or male.
	/// </summary>
	public class ctlSelectGender : ctlAxCombo
	{
		public ctlSelectGender()
		{
			AddItem("Female", 0);
			AddItem("Male", 1);
			SelectedIndex = 0;
		}

		public bool Male
		{
			get { return SelectedInt == 1; }
			set { SelectedInt = value ? 1 : 0; }
		}

		public void SetPermission(ReadWriteEnum permission)
		{
			Enabled = (permission & ReadWriteEnum.Write) != 0;
		}
	}
}
