using System;
using System.Windows.Forms;

namespace ApexBaseCtls
{
	/// <summary>
	/// A date picker whose Date is its Value without the time, with an optional check box.
	/// A value set from code raises no ValueChanged: only the user's changes do.
	/// </summary>
	public class ctlAxDateTimePicker : DateTimePicker
	{
		private bool m_fSetting;

		public ctlAxDateTimePicker()
		{
			Format = DateTimePickerFormat.Short;
		}

		public new DateTime Value
		{
			get { return base.Value; }
			set
			{
				m_fSetting = true;
				try
				{
					base.Value = value;
				}
				finally
				{
					m_fSetting = false;
				}
			}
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

		protected override void OnValueChanged(EventArgs e)
		{
			if (!m_fSetting)
			{
				base.OnValueChanged(e);
			}
		}
	}
}
