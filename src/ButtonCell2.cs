/*
 * Plain holder pairing an employee ID with a set of cell buttons.
 */
using System.Windows.Forms;

namespace InstantHR
{
	public class ButtonCell2
	{
		public int EmployeeID;
		public CellButtonsEnum Buttons;
	}
}
