using System;
using System.Drawing;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexBaseCtls
{
	/// <summary>
	/// A people-grid column of yes/no values; a click on an editable cell turns it over.
	/// </summary>
	public class DataGridCheckBoxColumnStyle : DataGridAxColumnStyle
	{
		public DataGridCheckBoxColumnStyle(string headerText) : base(headerText)
		{
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
		}

		protected override void OnClick(CurrencyManager source, int rowNum)
		{
			PossibleReadOnlyCell oCell = GetCell(source, rowNum);
			if (MayEdit(oCell))
			{
				bool fValue = oCell.Value is bool && (bool) oCell.Value;
				SetCellValue(oCell, !fValue);
				Invalidate();
			}
		}

		protected override string FormatValue(object value)
		{
			return value is bool && (bool) value ? "Yes" : "No";
		}
	}
}
