using System;

namespace ApexBaseCtls
{
	/// <summary>
	/// A people-grid column of numbers; text that is not a number is refused.
	/// </summary>
	public class DataGridNUDColumnStyle : DataGridAxColumnStyle
	{
		public DataGridNUDColumnStyle(string headerText) : base(headerText)
		{
		}

		protected override bool Commit(System.Windows.Forms.CurrencyManager dataSource, int rowNum)
		{
			decimal dValue;
			if (TextBox.Visible && TextBox.Text.Length > 0 && !decimal.TryParse(TextBox.Text, out dValue))
			{
				TextBox.Text = "";
			}
			return base.Commit(dataSource, rowNum);
		}
	}
}
