/*
 * Edits a grid column with a single ComboBox shared by every row. Edit moves the combo over the
 * cell and selects the cell's value, Commit turns the pick back into a stored value, and
 * FormatValue shows the matching item's caption when no edit is open. m_oEditedCell remembers the
 * edited cell from Edit until Commit or Abort.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexBaseCtls
{
	/// <summary>
	/// A people-grid column chosen from a list. Items added with a number store the number and
	/// show their caption; items added as text store the text.
	/// </summary>
	public class DataGridComboColumnStyle : DataGridAxColumnStyle
	{
		/// <summary>
		/// Hidden until Edit. It has to be among the grid's Controls to show over a cell, which
		/// SetDataGridInColumn sees to.
		/// </summary>
		private ComboBox m_oCombo = new ComboBox();
		private PossibleReadOnlyCell m_oEditedCell;

		public DataGridComboColumnStyle(string headerText) : base(headerText)
		{
			m_oCombo.Visible = false;
			m_oCombo.DropDownStyle = ComboBoxStyle.DropDownList;
			m_oCombo.SelectionChangeCommitted += new EventHandler(Combo_SelectionChangeCommitted);
		}

		/// <summary>
		/// The user's pick raises BeganEdit, before the cell is committed.
		/// </summary>
		private void Combo_SelectionChangeCommitted(object sender, EventArgs e)
		{
			RaiseBeganEdit();
		}

		public ComboBoxStyle DropDownStyle
		{
			get { return m_oCombo.DropDownStyle; }
			set { m_oCombo.DropDownStyle = value; }
		}

		public void AddItem(string text)
		{
			m_oCombo.Items.Add(text);
		}

		public void AddItem(ListItem item)
		{
			m_oCombo.Items.Add(item);
		}

		public void AddItem(string text, int value)
		{
			m_oCombo.Items.Add(new ListItem(value, text));
		}

		protected override void SetDataGridInColumn(DataGrid value)
		{
			base.SetDataGridInColumn(value);
			if (value != null && m_oCombo.Parent != value)
			{
				value.Controls.Add(m_oCombo);
			}
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			PossibleReadOnlyCell oCell = GetCell(source, rowNum);
			if (!MayEdit(oCell))
			{
				return;
			}
			m_oEditedCell = oCell;
			m_oCombo.Bounds = bounds;
			// IndexOf gives -1 when no item matches, which clears the selection.
			m_oCombo.SelectedIndex = IndexOf(oCell.Value);
			// With an editable style, an unmatched value still shows as typed text; a DropDownList
			// can only show its items.
			if (m_oCombo.SelectedIndex < 0 && m_oCombo.DropDownStyle != ComboBoxStyle.DropDownList && oCell.Value != null)
			{
				m_oCombo.Text = oCell.Value.ToString();
			}
			m_oCombo.Visible = true;
			m_oCombo.BringToFront();
			m_oCombo.Focus();
		}

		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			if (m_oCombo.Visible && m_oEditedCell != null)
			{
				// A ListItem pick stores its Key, a plain text item stores itself, and with
				// nothing selected the typed Text is stored.
				object oValue = m_oCombo.SelectedItem is ListItem ? (object) ((ListItem) m_oCombo.SelectedItem).Key : (m_oCombo.SelectedItem != null ? m_oCombo.SelectedItem : m_oCombo.Text);
				// Bool cell values compare as 1 or 0, so a true cell with the item keyed 1 picked
				// is not rewritten.
				if (!object.Equals(Normalize(m_oEditedCell.Value), oValue))
				{
					SetCellValue(m_oEditedCell, oValue);
				}
			}
			// Always hidden and forgotten, whether or not a value was written, and Commit always
			// reports success.
			m_oCombo.Visible = false;
			m_oEditedCell = null;
			Invalidate();
			return true;
		}

		protected override void Abort(int rowNum)
		{
			m_oCombo.Visible = false;
			m_oEditedCell = null;
		}

		protected override string FormatValue(object value)
		{
			int i = IndexOf(value);
			// An unmatched number shows blank, for example 7 when the items are keyed 1 to 3;
			// unmatched text shows as itself.
			return i >= 0 ? m_oCombo.Items[i].ToString() : (value is int ? "" : value.ToString());
		}

		private static object Normalize(object value)
		{
			// Lets bool columns match items keyed 1 and 0.
			return value is bool ? (object) ((bool) value ? 1 : 0) : value;
		}

		private int IndexOf(object value)
		{
			value = Normalize(value);
			for (int i = 0; i < m_oCombo.Items.Count; i++)
			{
				ListItem oItem = m_oCombo.Items[i] as ListItem;
				// A ListItem matches only an int equal to its Key; a plain item matches by Equals.
				// A string value therefore never matches a ListItem.
				if (oItem != null ? value is int && oItem.Key == (int) value : object.Equals(m_oCombo.Items[i], value))
				{
					return i;
				}
			}
			return -1;
		}
	}
}
