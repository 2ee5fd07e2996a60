using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexBaseCtls
{
	/// <summary>
	/// The base of the people grid's column styles. Each cell holds a PossibleReadOnlyCell. A
	/// cell whose person is locked, or whose behaviour is not Normal, refuses edits with a message;
	/// an edited cell is added to AddToListOnChange, and typing or an edit raises BeganEdit. A click
	/// on a cell goes to OnClick, once, and a refused cell warns once for it (the grid may call Edit
	/// twice for one click).
	/// </summary>
	public class DataGridAxColumnStyle : DataGridTextBoxColumn
	{
		private ArrayList m_rgLockedByPersonForm = new ArrayList();
		private ArrayList m_rgLockedByGrid = new ArrayList();
		private string m_tLockedWarning = "";
		private ArrayList m_rgChanged;
		private EventHandler m_fnBeganEdit;
		private DataGrid m_oClickGrid;
		private static PossibleReadOnlyCell s_oWarnedCell;

		public DataGridAxColumnStyle(string headerText)
		{
			HeaderText = headerText;
		}

		public event EventHandler BeganEdit
		{
			add { m_fnBeganEdit += value; }
			remove { m_fnBeganEdit -= value; }
		}

		public ArrayList AddToListOnChange
		{
			get { return m_rgChanged; }
			set { m_rgChanged = value; }
		}

		public void EnableCells(ArrayList lockedByPersonForm, ArrayList lockedByGrid, string lockedWarning)
		{
			m_rgLockedByPersonForm = lockedByPersonForm;
			m_rgLockedByGrid = lockedByGrid;
			m_tLockedWarning = lockedWarning;
		}

		protected ArrayList LockedByGrid
		{
			get { return m_rgLockedByGrid; }
		}

		protected PossibleReadOnlyCell GetCell(CurrencyManager source, int rowNum)
		{
			return GetColumnValueAtRow(source, rowNum) as PossibleReadOnlyCell;
		}

		/// <summary>
		/// Whether the cell may be edited; says why not when it may not.
		/// </summary>
		protected bool MayEdit(PossibleReadOnlyCell oCell)
		{
			if (oCell == null || oCell.Behavior == CellBehaviorEnum.Null)
			{
				return false;
			}
			if (m_rgLockedByPersonForm.Contains(oCell.RowID))
			{
				Warn(oCell, m_tLockedWarning, "Close Person");
				return false;
			}
			if (oCell.Behavior == CellBehaviorEnum.ReadOnly)
			{
				Warn(oCell, oCell.MessageOnWriteAttempt, "Read Only");
				return false;
			}
			s_oWarnedCell = null;
			return true;
		}

		/// <summary>
		/// Warns why the cell is refused, unless it was the last cell refused, with no cell allowed
		/// and no mouse press since.
		/// </summary>
		private void Warn(PossibleReadOnlyCell oCell, string message, string title)
		{
			if (oCell != s_oWarnedCell)
			{
				s_oWarnedCell = oCell;
				StandardMsgs.Warn(DataGridTableStyle.DataGrid, message, title);
			}
		}

		/// <summary>
		/// Records a new value in the cell, lists the cell as changed and raises BeganEdit.
		/// </summary>
		protected void SetCellValue(PossibleReadOnlyCell oCell, object value)
		{
			oCell.Value = value;
			if (m_rgChanged != null && !m_rgChanged.Contains(oCell))
			{
				m_rgChanged.Add(oCell);
			}
			if (!m_rgLockedByGrid.Contains(oCell.RowID))
			{
				m_rgLockedByGrid.Add(oCell.RowID);
			}
			RaiseBeganEdit();
		}

		protected void RaiseBeganEdit()
		{
			if (m_fnBeganEdit != null)
			{
				m_fnBeganEdit(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// The first typing in the edit box raises BeganEdit, before the cell is committed.
		/// </summary>
		private void TextBox_TextChanged(object sender, EventArgs e)
		{
			TextBox.TextChanged -= new EventHandler(TextBox_TextChanged);
			RaiseBeganEdit();
		}

		protected override void SetDataGridInColumn(DataGrid value)
		{
			base.SetDataGridInColumn(value);
			if (value != null && value != m_oClickGrid)
			{
				m_oClickGrid = value;
				value.MouseUp += new MouseEventHandler(Grid_MouseUp);
				value.MouseDown += new MouseEventHandler(Grid_MouseDown);
			}
		}

		/// <summary>
		/// Each press of the mouse is a new try at editing, which may warn again.
		/// </summary>
		private void Grid_MouseDown(object sender, MouseEventArgs e)
		{
			s_oWarnedCell = null;
		}

		/// <summary>
		/// A click on one of this column's cells, while its table style is the grid's.
		/// </summary>
		private void Grid_MouseUp(object sender, MouseEventArgs e)
		{
			DataGrid.HitTestInfo oHit = m_oClickGrid.HitTest(e.X, e.Y);
			if (oHit.Type == DataGrid.HitTestType.Cell && m_oClickGrid.TableStyles.Contains(DataGridTableStyle) && oHit.Column == DataGridTableStyle.GridColumnStyles.IndexOf(this))
			{
				OnClick((CurrencyManager) m_oClickGrid.BindingContext[m_oClickGrid.DataSource], oHit.Row);
			}
		}

		/// <summary>
		/// A click on the cell of that row: nothing but the edit box here.
		/// </summary>
		protected virtual void OnClick(CurrencyManager source, int rowNum)
		{
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			PossibleReadOnlyCell oCell = GetCell(source, rowNum);
			if (!MayEdit(oCell))
			{
				return;
			}
			TextBox.TextChanged -= new EventHandler(TextBox_TextChanged);
			base.Edit(source, rowNum, bounds, readOnly, instantText, cellIsVisible);
			TextBox.Text = oCell.Value == null || oCell.Value is DBNull ? "" : FormatValue(oCell.Value);
			// base.Edit may call Edit again as it focuses the box: hook the handler once only.
			TextBox.TextChanged -= new EventHandler(TextBox_TextChanged);
			TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
		}

		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			PossibleReadOnlyCell oCell = GetCell(dataSource, rowNum);
			string tOld = oCell == null || oCell.Value == null ? "" : oCell.Value.ToString();
			if (oCell != null && TextBox.Visible && TextBox.Text != tOld)
			{
				SetCellValue(oCell, TextBox.Text);
			}
			HideEditBox();
			Invalidate();
			return true;
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			PossibleReadOnlyCell oCell = GetCell(source, rowNum);
			string tText = oCell == null || oCell.Value == null || oCell.Value is DBNull ? (oCell == null ? NullText : oCell.NullText) : FormatValue(oCell.Value);
			g.FillRectangle(backBrush, bounds);
			g.DrawString(tText, DataGridTableStyle.DataGrid.Font, foreBrush, new RectangleF(bounds.X + 2, bounds.Y + 2, bounds.Width - 2, bounds.Height - 2));
		}

		/// <summary>
		/// The text a cell shows for its value.
		/// </summary>
		protected virtual string FormatValue(object value)
		{
			return value.ToString();
		}
	}
}
