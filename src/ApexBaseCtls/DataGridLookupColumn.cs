using System;
using System.Drawing;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexBaseCtls
{
	/// <summary>
	/// A grid column that holds the int key of a list item and shows the item's caption; editing
	/// picks the item from a drop-down list.
	/// </summary>
	public class DataGridLookupColumn : DataGridTextBoxColumn
	{
		private ctlAxCombo m_oCombo = new ctlAxCombo();

		public DataGridLookupColumn()
		{
			m_oCombo.Visible = false;
		}

		public void SetItems(ListItem[] items)
		{
			m_oCombo.Items.Clear();
			m_oCombo.AddItems(items);
		}

		/// <summary>
		/// The caption of the row's item, for painting.
		/// </summary>
		protected override object GetColumnValueAtRow(CurrencyManager source, int rowNum)
		{
			object oValue = base.GetColumnValueAtRow(source, rowNum);
			string tCaption = oValue is DBNull ? null : m_oCombo.CaptionOf(Convert.ToInt32(oValue));
			return tCaption != null ? tCaption : oValue;
		}

		protected override void SetDataGridInColumn(DataGrid value)
		{
			base.SetDataGridInColumn(value);
			if (value != null && m_oCombo.Parent != value)
			{
				value.Controls.Add(m_oCombo);
			}
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible)
		{
			if (readOnly || ReadOnly || DataGridTableStyle.DataGrid.ReadOnly)
			{
				return;
			}
			object oValue = base.GetColumnValueAtRow(source, rowNum);
			m_oCombo.SelectedInt = oValue is DBNull ? 0 : Convert.ToInt32(oValue);
			m_oCombo.Bounds = bounds;
			m_oCombo.Visible = true;
			m_oCombo.BringToFront();
			m_oCombo.Focus();
		}

		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			if (m_oCombo.Visible)
			{
				m_oCombo.Visible = false;
				object oValue = base.GetColumnValueAtRow(dataSource, rowNum);
				if (m_oCombo.SelectedIndex >= 0 && (oValue is DBNull || Convert.ToInt32(oValue) != m_oCombo.SelectedInt))
				{
					SetColumnValueAtRow(dataSource, rowNum, m_oCombo.SelectedInt);
					// Mono's grid keeps a new row only once its own text box was typed in, and
					// drops it when the cursor leaves it: a pick ends the row's edit itself.
					dataSource.EndCurrentEdit();
				}
			}
			return true;
		}

		protected override void Abort(int rowNum)
		{
			m_oCombo.Visible = false;
		}

		protected override void ConcedeFocus()
		{
			base.ConcedeFocus();
			m_oCombo.Visible = false;
		}
	}
}
