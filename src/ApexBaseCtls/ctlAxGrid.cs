using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ApexBaseCtls
{
	/// <summary>
	/// A caption over a DataGrid that shows one DataTable. Subclasses add columns with their
	/// styles, add rows, then Bind. The column at RowHeaderColumnIndex is shown first, read-only,
	/// as the row's name.
	/// </summary>
	public class ctlAxGrid : UserControl
	{
		protected DataGrid dataGrid1 = new DataGrid();
		protected Label lblTitle = new Label();
		private DataTable m_oTable;
		private DataGridTableStyle m_oTableStyle;
		private bool m_fAllowDelete = true;
		private bool m_fAllowNew = true;
		private bool m_fPermissionDenied;
		private int m_iRowHeaderBase = -1;
		private int m_iRowHeaderColumnIndex = -1;
		private int m_iRowHeaderWidth = 35;
		private bool m_fRowHeaderRightAlign;
		private EventHandler m_fnInterceptDeleteKey;

		public ctlAxGrid()
		{
			lblTitle.Dock = DockStyle.Top;
			lblTitle.Height = 16;
			dataGrid1.Dock = DockStyle.Fill;
			dataGrid1.CaptionVisible = false;
			dataGrid1.DataMember = "";
			dataGrid1.HeaderForeColor = SystemColors.ControlText;
			Controls.Add(dataGrid1);
			Controls.Add(lblTitle);
			NewTable();
		}

		public DataGrid DataGrid
		{
			get { return dataGrid1; }
		}

		public DataTable Table
		{
			get { return m_oTable; }
		}

		public DataColumnCollection Columns
		{
			get { return m_oTable.Columns; }
		}

		public DataRowCollection Rows
		{
			get { return m_oTable.Rows; }
		}

		public GridColumnStylesCollection ColumnStyles
		{
			get { return m_oTableStyle.GridColumnStyles; }
		}

		public string Caption
		{
			get { return lblTitle.Text; }
			set
			{
				lblTitle.Text = value;
				lblTitle.Visible = value != null && value.Length > 0;
			}
		}

		public bool AllowDelete
		{
			get { return m_fAllowDelete; }
			set
			{
				m_fAllowDelete = value;
				ApplyAllows();
			}
		}

		public bool AllowNew
		{
			get { return m_fAllowNew; }
			set
			{
				m_fAllowNew = value;
				ApplyAllows();
			}
		}

		public bool AllowSorting
		{
			get { return dataGrid1.AllowSorting; }
			set { dataGrid1.AllowSorting = value; }
		}

		public bool ReadOnly
		{
			get { return dataGrid1.ReadOnly; }
			set { dataGrid1.ReadOnly = value; }
		}

		public bool ColumnHeadersVisible
		{
			get { return dataGrid1.ColumnHeadersVisible; }
			set { dataGrid1.ColumnHeadersVisible = value; }
		}

		public bool RowHeadersVisible
		{
			get { return dataGrid1.RowHeadersVisible; }
			set { dataGrid1.RowHeadersVisible = value; }
		}

		public Color AlternatingBackColor
		{
			get { return dataGrid1.AlternatingBackColor; }
			set { dataGrid1.AlternatingBackColor = value; }
		}

		/// <summary>
		/// True hides the rows: the user may not see this list.
		/// </summary>
		public bool PermissionDenied
		{
			get { return m_fPermissionDenied; }
			set
			{
				m_fPermissionDenied = value;
				dataGrid1.Visible = !value;
			}
		}

		public int RowHeaderBase
		{
			get { return m_iRowHeaderBase; }
			set { m_iRowHeaderBase = value; }
		}

		public int RowHeaderColumnIndex
		{
			get { return m_iRowHeaderColumnIndex; }
			set { m_iRowHeaderColumnIndex = value; }
		}

		public int RowHeaderWidth
		{
			get { return m_iRowHeaderWidth; }
			set { m_iRowHeaderWidth = value; }
		}

		public bool RowHeaderRightAlign
		{
			get { return m_fRowHeaderRightAlign; }
			set { m_fRowHeaderRightAlign = value; }
		}

		/// <summary>
		/// Called instead of deleting when the user presses Delete, where set.
		/// </summary>
		public EventHandler InterceptDeleteKey
		{
			get { return m_fnInterceptDeleteKey; }
			set { m_fnInterceptDeleteKey = value; }
		}

		public int CurrentRowIndex
		{
			get { return dataGrid1.DataSource == null ? -1 : dataGrid1.CurrentRowIndex; }
			set
			{
				if (value >= 0 && dataGrid1.DataSource != null)
				{
					dataGrid1.CurrentRowIndex = value;
				}
			}
		}

		/// <summary>
		/// The row under the grid's cursor, or null.
		/// </summary>
		public DataRow CurrentRow
		{
			get
			{
				if (dataGrid1.DataSource == null || dataGrid1.BindingContext == null)
				{
					return null;
				}
				CurrencyManager oManager = (CurrencyManager) dataGrid1.BindingContext[m_oTable];
				if (oManager.Position < 0 || oManager.Position >= oManager.Count)
				{
					return null;
				}
				return ((DataRowView) oManager.Current).Row;
			}
			set
			{
				if (value == null || dataGrid1.DataSource == null)
				{
					return;
				}
				CurrencyManager oManager = (CurrencyManager) dataGrid1.BindingContext[m_oTable];
				for (int i = 0; i < oManager.Count; i++)
				{
					if (((DataRowView) oManager.List[i]).Row == value)
					{
						oManager.Position = i;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Shows no rows. The grid is given an empty table rather than none: Mono's DataGrid
		/// fails when it loses the focus with no data source.
		/// </summary>
		public void Clear()
		{
			EndEdit(true);
			dataGrid1.TableStyles.Clear();
			dataGrid1.DataSource = new DataTable();
		}

		/// <summary>
		/// Starts an empty table with no columns and no column styles.
		/// </summary>
		public void NewTable()
		{
			Clear();
			m_oTable = new DataTable("Rows");
			m_oTableStyle = new DataGridTableStyle();
			m_oTableStyle.MappingName = m_oTable.TableName;
		}

		/// <summary>
		/// Adds a table column of the given type and its style. Narrow columns take the grid's
		/// default width, the others twice it.
		/// </summary>
		public void AddColumnAndStyle(DataGridColumnStyle style, Type cellType, bool narrow)
		{
			string tName = "F" + m_oTable.Columns.Count;
			style.MappingName = tName;
			if (!narrow)
			{
				style.Width = 2 * dataGrid1.PreferredColumnWidth;
			}
			m_oTable.Columns.Add(tName, cellType);
			m_oTableStyle.GridColumnStyles.Add(style);
		}

		/// <summary>
		/// Shows the table with its column styles, the row-name column first.
		/// </summary>
		public void Bind()
		{
			dataGrid1.DataSource = null;
			dataGrid1.TableStyles.Clear();
			if (m_iRowHeaderColumnIndex >= 0 && m_iRowHeaderColumnIndex < m_oTable.Columns.Count)
			{
				string tName = m_oTable.Columns[m_iRowHeaderColumnIndex].ColumnName;
				if (!m_oTableStyle.GridColumnStyles.Contains(tName))
				{
					DataGridTextBoxColumn oNameStyle = new DataGridTextBoxColumn();
					oNameStyle.MappingName = tName;
					oNameStyle.HeaderText = "";
					oNameStyle.ReadOnly = true;
					oNameStyle.Width = m_iRowHeaderWidth;
					oNameStyle.Alignment = m_fRowHeaderRightAlign ? HorizontalAlignment.Right : HorizontalAlignment.Left;
					DataGridColumnStyle[] rgStyles = new DataGridColumnStyle[m_oTableStyle.GridColumnStyles.Count];
					m_oTableStyle.GridColumnStyles.CopyTo(rgStyles, 0);
					m_oTableStyle.GridColumnStyles.Clear();
					m_oTableStyle.GridColumnStyles.Add(oNameStyle);
					m_oTableStyle.GridColumnStyles.AddRange(rgStyles);
				}
			}
			dataGrid1.TableStyles.Add(m_oTableStyle);
			ApplyAllows();
			dataGrid1.DataSource = m_oTable;
		}

		public void EndCurrentEdit()
		{
			if (EndEdit(false))
			{
				dataGrid1.BindingContext[m_oTable].EndCurrentEdit();
			}
		}

		/// <summary>
		/// Commits, or with abort drops, the edit of the current cell through its own column
		/// style; says whether the grid shows the table.
		/// </summary>
		private bool EndEdit(bool abort)
		{
			if (dataGrid1.DataSource != m_oTable || dataGrid1.BindingContext == null)
			{
				return false;
			}
			int iColumn = dataGrid1.CurrentCell.ColumnNumber;
			if (dataGrid1.CurrentRowIndex >= 0 && iColumn >= 0 && iColumn < m_oTableStyle.GridColumnStyles.Count)
			{
				dataGrid1.EndEdit(m_oTableStyle.GridColumnStyles[iColumn], dataGrid1.CurrentRowIndex, abort);
			}
			return true;
		}

		private void ApplyAllows()
		{
			m_oTable.DefaultView.AllowDelete = m_fAllowDelete;
			m_oTable.DefaultView.AllowNew = m_fAllowNew;
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.Delete && m_fnInterceptDeleteKey != null && dataGrid1.ContainsFocus)
			{
				m_fnInterceptDeleteKey(this, EventArgs.Empty);
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
