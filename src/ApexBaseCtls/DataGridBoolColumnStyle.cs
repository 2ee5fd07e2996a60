using System.Drawing;
using System.Windows.Forms;

namespace ApexBaseCtls
{
	/// <summary>
	/// A check box column. Mono's DataGridBoolColumn starts as if its first row were being edited
	/// and paints that row unticked whatever its value until a first edit: this one paints that
	/// row from its value until then.
	/// </summary>
	public class DataGridBoolColumnStyle : DataGridBoolColumn
	{
		private bool m_fEdited;

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible)
		{
			if (readOnly || ReadOnly)
			{
				// Mono's column would otherwise tick a read-only box, unsaved, on a second click.
				return;
			}
			m_fEdited = true;
			base.Edit(source, rowNum, bounds, readOnly, displayText, cellIsVisible);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			if (m_fEdited || rowNum != 0)
			{
				base.Paint(g, bounds, source, rowNum, backBrush, foreBrush, alignToRight);
				return;
			}
			g.FillRectangle(backBrush, bounds);
			Rectangle oBox = new Rectangle(bounds.X + (bounds.Width - 13) / 2, bounds.Y + (bounds.Height - 13) / 2, 13, 13);
			ControlPaint.DrawCheckBox(g, oBox, true.Equals(GetColumnValueAtRow(source, rowNum)) ? ButtonState.Checked : ButtonState.Normal);
		}
	}
}
