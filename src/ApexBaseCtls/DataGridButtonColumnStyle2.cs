/*
 * Draws one image in every cell of a read-only column and passes the cell's int value to the click
 * callback.
 */
using System.Drawing;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexBaseCtls
{
	/// <summary>
	/// A people-grid column of open buttons over an int person ID column.
	/// </summary>
	public class DataGridButtonColumnStyle2 : DataGridAxColumnStyle
	{
		private Image m_oUp;
		private IntDelegate m_fnClick;

		public DataGridButtonColumnStyle2(string mappingName, Image up, Image down, IntDelegate onClick) : base("")
		{
			MappingName = mappingName;
			// Two pixels of margin on each side, matching the 2-pixel offset Paint draws at. For
			// example, a 16-pixel image gives a 20-pixel column.
			Width = up.Width + 4;
			ReadOnly = true;
			m_oUp = up;
			m_fnClick = onClick;
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
		}

		protected override void OnClick(CurrencyManager source, int rowNum)
		{
			object oID = GetColumnValueAtRow(source, rowNum);
			// Rows whose value isn't a boxed int, such as DBNull, are ignored.
			if (oID is int)
			{
				m_fnClick((int) oID);
			}
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			// Fills the cell's background first so the image sits on a clean cell.
			g.FillRectangle(backBrush, bounds);
			g.DrawImage(m_oUp, bounds.X + 2, bounds.Y + 2);
		}
	}
}
