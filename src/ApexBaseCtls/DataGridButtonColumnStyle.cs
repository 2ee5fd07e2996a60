/*
 * A DataGridAxColumnStyle that never opens an edit box. A click hands the clicked row's ID to a
 * caller-set IntDelegate.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexBaseCtls
{
	/// <summary>
	/// A people-grid column whose cells show text and open the person's tab on a click.
	/// </summary>
	public class DataGridButtonColumnStyle : DataGridAxColumnStyle
	{
		private IntDelegate m_fnDelegate;
		private int m_iButtonPreferredHeight;

		public DataGridButtonColumnStyle(string headerText) : base(headerText)
		{
		}

		public IntDelegate Delegate
		{
			get { return m_fnDelegate; }
			set { m_fnDelegate = value; }
		}

		public int ButtonPreferredHeight
		{
			get { return m_iButtonPreferredHeight; }
			set { m_iButtonPreferredHeight = value; }
		}

		protected override int GetPreferredHeight(Graphics g, object value)
		{
			// Rows are at least ButtonPreferredHeight tall. For example, 24 wins when the text
			// needs 17; with the default 0, the base height stands.
			return Math.Max(base.GetPreferredHeight(g, value), m_iButtonPreferredHeight);
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
		}

		protected override void OnClick(CurrencyManager source, int rowNum)
		{
			// Nothing happens when GetCell finds no cell for the row or when no Delegate was set.
			PossibleReadOnlyCell oCell = GetCell(source, rowNum);
			if (oCell != null && m_fnDelegate != null)
			{
				m_fnDelegate(oCell.RowID);
			}
		}
	}
}
