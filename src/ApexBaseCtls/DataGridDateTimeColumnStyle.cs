/*
 * Commits typed dates into a grid column, storing a plain DateTime or a NullableDate according to
 * what the cell already holds.
 */
using System;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexBaseCtls
{
	/// <summary>
	/// A people-grid column of dates; an empty text clears the date where ShowCheckBox allows.
	/// </summary>
	public class DataGridDateTimeColumnStyle : DataGridAxColumnStyle
	{
		private bool m_fShowCheckBox;

		public DataGridDateTimeColumnStyle(string headerText) : base(headerText)
		{
		}

		public bool ShowCheckBox
		{
			get { return m_fShowCheckBox; }
			set { m_fShowCheckBox = value; }
		}

		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			PossibleReadOnlyCell oCell = GetCell(dataSource, rowNum);
			// Text is parsed only when it differs from the shown value, so leaving a cell
			// unchanged writes nothing.
			if (oCell != null && TextBox.Visible && TextBox.Text != FormatValue(oCell.Value))
			{
				DateTime dtValue;
				// Blank text clears the date only with ShowCheckBox on. Otherwise blank text, like
				// unparsable text, leaves the value as it was.
				if (TextBox.Text.Trim().Length == 0 && m_fShowCheckBox)
				{
					// Stores NullableDate(true, today) for no date, against NullableDate(false,
					// date) for a parsed one.
					SetCellValue(oCell, new NullableDate(true, DateTime.Today));
				}
				else if (DateTime.TryParse(TextBox.Text, out dtValue))
				{
					// A cell that already holds a NullableDate keeps that type; any other cell
					// gets a plain DateTime.
					SetCellValue(oCell, oCell.Value is NullableDate ? (object) new NullableDate(false, dtValue) : dtValue);
				}
			}
			HideEditBox();
			Invalidate();
			return true;
		}

		protected override string FormatValue(object value)
		{
			if (value is DateTime)
			{
				return ((DateTime) value).ToShortDateString();
			}
			return value == null ? "" : value.ToString();
		}
	}
}
