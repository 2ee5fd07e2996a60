using System;
using System.Windows.Forms;

namespace ApexBaseCtls
{
	/// <summary>
	/// A date picker whose Date is its Value without the time, with an optional check box.
	/// </summary>
	public class ctlAxDateTimePicker : DateTimePicker
	{
		public ctlAxDateTimePicker()
		{
			Format = DateTimePickerFormat.Short;
		}

		public DateTime Date
		{
			get { return Value.Date; }
			set { Value = value.Date; }
		}

		public bool ShowCheckbox
		{
			get { return ShowCheckBox; }
			set { ShowCheckBox = value; }
		}
	}
}
