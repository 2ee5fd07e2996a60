using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;

namespace ApexBaseCtls
{
	/// <summary>
	/// A caption over a DataGrid that shows one DataTable. Subclasses add columns with their
	/// styles, add rows, then Bind. The column at RowHeaderColumnIndex is shown first, read-only,
	/// as the row's name.
	/// A list of one person's rows (the person window's list tabs) names its table, key column
	/// and columns (ListOf, AddListColumn); the grid then loads the person's rows (Requery),
	/// tracks the user's changes (Dirty, DirtyRaised) and writes them (Save, AcceptChanges).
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
		private string m_tListTable;
		private string m_tKeyColumn;
		private string m_tChoicesTable;
		private string m_tChoiceColumn;
		private string m_tWhere = "";
		private object[] m_rgWhereArgs = new object[0];
		private ArrayList m_rgListColumns = new ArrayList();
		private ArrayList m_rgLookups = new ArrayList();
		private RequerySync m_oChoicesSync;
		private bool m_fSaveEachChange;
		private SqlConnection m_oConnection;
		private NullableID m_nPersonID = new NullableID();
		private bool m_fDirty;
		private bool m_fQuiet;

		/// <summary>
		/// Raised when the user changes, adds or deletes a row of a person's list.
		/// </summary>
		public event EventHandler DirtyRaised;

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
			dataGrid1.Enter += new EventHandler(dataGrid1_Enter);
			dataGrid1.MouseDown += new MouseEventHandler(dataGrid1_MouseDown);
			dataGrid1.MouseUp += new MouseEventHandler(dataGrid1_MouseUp);
			NewTable();
		}

		/// <summary>
		/// Mono's grid ticks a check box only when the click falls on the current cell: a click on
		/// another check-box cell makes it current first, so that the grid ticks it at once.
		/// </summary>
		private void dataGrid1_MouseDown(object sender, MouseEventArgs e)
		{
			DataGrid.HitTestInfo oHit = dataGrid1.HitTest(e.X, e.Y);
			if (IsCheckBox(oHit))
			{
				dataGrid1.CurrentCell = new DataGridCell(oHit.Row, oHit.Column);
			}
		}

		/// <summary>
		/// Mono keeps a tick inside the check-box column's own edit until the cursor leaves the
		/// row, so the list would not be marked changed: the tick is written to the row at once,
		/// and the box is edited again for the next click.
		/// </summary>
		private void dataGrid1_MouseUp(object sender, MouseEventArgs e)
		{
			DataGrid.HitTestInfo oHit = dataGrid1.HitTest(e.X, e.Y);
			if (IsCheckBox(oHit) && dataGrid1.CurrentCell.Equals(new DataGridCell(oHit.Row, oHit.Column)))
			{
				EndCurrentEdit();
				dataGrid1.BeginEdit(ColumnStyles[oHit.Column], oHit.Row);
			}
		}

		private bool IsCheckBox(DataGrid.HitTestInfo hit)
		{
			return hit.Type == DataGrid.HitTestType.Cell && dataGrid1.DataSource == m_oTable && !ReadOnly && ColumnStyles[hit.Column] is DataGridBoolColumn && !ColumnStyles[hit.Column].ReadOnly;
		}

		/// <summary>
		/// In a grid with no rows the cursor starts on the new row without the grid having begun
		/// it, so Mono's grid would drop what is typed there: the cell is entered again, which
		/// begins the new row as moving onto it does.
		/// </summary>
		private void dataGrid1_Enter(object sender, EventArgs e)
		{
			if (dataGrid1.DataSource != null && m_oTable.DefaultView.Count == 0 && m_fAllowNew && !ReadOnly && ColumnStyles.Count > 0)
			{
				DataGridCell oCell = dataGrid1.CurrentCell;
				dataGrid1.EndEdit(ColumnStyles[Math.Min(oCell.ColumnNumber, ColumnStyles.Count - 1)], oCell.RowNumber, true);
				dataGrid1.CurrentCell = oCell;
			}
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
		/// The same as CurrentRowIndex, for the lists that are shown as lists of entries.
		/// </summary>
		public int SelectedIndex
		{
			get { return CurrentRowIndex; }
			set { CurrentRowIndex = value; }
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
		/// fails when it loses the focus with no data source. The styles go after the table does,
		/// so that Mono's grid drops its current style and takes the next one bound by name.
		/// </summary>
		public void Clear()
		{
			EndEdit(true);
			// Mono's grid hides a cell's edit box only while its window shows, so one left open as
			// the window hid would stay over the next rows: the old columns' boxes go.
			foreach (Control oControl in new ArrayList(dataGrid1.Controls))
			{
				if (oControl is DataGridTextBox)
				{
					dataGrid1.Controls.Remove(oControl);
				}
			}
			dataGrid1.DataSource = new DataTable();
			dataGrid1.TableStyles.Clear();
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

		/// <summary>
		/// Mono sends a Tab's character to the edit box that the Tab left, once the grid has hidden
		/// it; the box would then count as typed in, and write its last text into the cell of its
		/// column that is clicked next: a key sent to a hidden edit box is dropped.
		/// </summary>
		protected override bool ProcessKeyPreview(ref Message m)
		{
			Control oTarget = Control.FromHandle(m.HWnd);
			if (oTarget is DataGridTextBox && !oTarget.Visible)
			{
				return true;
			}
			return base.ProcessKeyPreview(ref m);
		}

		/// <summary>
		/// The grid lists the rows of table whose keyColumn holds the person's ID; each has an
		/// integer ID column.
		/// </summary>
		protected void ListOf(string table, string keyColumn)
		{
			m_tListTable = table;
			m_tKeyColumn = keyColumn;
		}

		/// <summary>
		/// As ListOf, but the grid shows one row for each entry of choicesTable (ID, Name), by
		/// name, the row's choiceColumn holding the entry's ID (read-only): the person's values
		/// where the person has a row, blank where not. A row without an ID is inserted when saved.
		/// </summary>
		protected void ListOf(string table, string keyColumn, string choicesTable, string choiceColumn)
		{
			ListOf(table, keyColumn);
			m_tChoicesTable = choicesTable;
			m_tChoiceColumn = choiceColumn;
		}

		/// <summary>
		/// Lists only the rows that also meet condition (t. names the table), with its parameters.
		/// </summary>
		protected void ListWhere(string condition, params object[] args)
		{
			m_tWhere = " AND " + condition;
			m_rgWhereArgs = args;
		}

		/// <summary>
		/// The list is not part of its window's Apply: each added, changed or deleted row is
		/// written at once, in its own transaction.
		/// </summary>
		protected void SaveEachChange()
		{
			m_fSaveEachChange = true;
		}

		/// <summary>
		/// A column of the list: string, DateTime, decimal, int or bool.
		/// </summary>
		protected void AddListColumn(string name, string caption, Type type)
		{
			m_rgListColumns.Add(new object[] {name, caption, type});
		}

		/// <summary>
		/// A column holding the ID of an entry of the lookup table (ID, Name), shown by name.
		/// </summary>
		protected void AddListColumn(string name, string caption, string lookupTable)
		{
			m_rgListColumns.Add(new object[] {name, caption, lookupTable});
		}

		public void Init(SqlConnection connection)
		{
			m_oConnection = connection;
		}

		/// <summary>
		/// As Init(connection); when choicesSync signals, the lookup columns reload their choices.
		/// </summary>
		public void Init(SqlConnection connection, RequerySync choicesSync)
		{
			Init(connection);
			VoidDelegate fnRequery = new VoidDelegate(RequeryChoices);
			if (m_oChoicesSync != null)
			{
				m_oChoicesSync.Unsubscribe(fnRequery);
			}
			m_oChoicesSync = choicesSync;
			m_oChoicesSync.Subscribe(fnRequery);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_oChoicesSync != null)
			{
				m_oChoicesSync.Unsubscribe(new VoidDelegate(RequeryChoices));
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The shared connection, closed between calls.
		/// </summary>
		protected SqlConnection Connection
		{
			get { return m_oConnection; }
		}

		/// <summary>
		/// The person whose rows are loaded; null when none is. Never null itself.
		/// </summary>
		public NullableID PersonID
		{
			get { return m_nPersonID; }
		}

		/// <summary>
		/// The same as PersonID, for the lists of an employee.
		/// </summary>
		public NullableID EmployeeID
		{
			get { return m_nPersonID; }
		}

		/// <summary>
		/// True once rows were changed and not yet saved. Setting it false marks the rows saved.
		/// </summary>
		public bool Dirty
		{
			get { return m_fDirty; }
			set
			{
				if (!value)
				{
					AcceptChanges();
				}
				m_fDirty = value;
			}
		}

		/// <summary>
		/// Without Read the rows are hidden, without Write they are read-only; Create and Delete
		/// allow adding and deleting rows.
		/// </summary>
		public void SetPermission(ReadWriteCreateDeleteEnum permission)
		{
			PermissionDenied = (permission & ReadWriteCreateDeleteEnum.Read) == 0;
			ReadOnly = (permission & ReadWriteCreateDeleteEnum.Write) == 0;
			AllowNew = (permission & ReadWriteCreateDeleteEnum.Create) != 0;
			AllowDelete = (permission & ReadWriteCreateDeleteEnum.Delete) != 0;
		}

		public void Requery(int personID)
		{
			m_nPersonID.ID = personID;
			Requery();
		}

		/// <summary>
		/// Loads the person's rows again, dropping unsaved changes. A list with no table named
		/// yet loads nothing.
		/// </summary>
		public virtual void Requery()
		{
			if (m_tListTable == null)
			{
				return;
			}
			NewTable();
			Columns.Add("ID", typeof(int));
			string tSelect = "t.ID";
			m_rgLookups.Clear();
			foreach (object[] rgColumn in m_rgListColumns)
			{
				DataGridColumnStyle oStyle;
				Type oType = rgColumn[2] as Type;
				if (oType == null)
				{
					oType = typeof(int);
					oStyle = new DataGridLookupColumn();
					m_rgLookups.Add(new object[] {oStyle, rgColumn[2]});
				}
				else if (oType == typeof(bool))
				{
					oStyle = new DataGridBoolColumnStyle();
					((DataGridBoolColumn) oStyle).AllowNull = false;
				}
				else
				{
					oStyle = new DataGridTextBoxColumn();
					((DataGridTextBoxColumn) oStyle).Format = oType == typeof(DateTime) ? "d" : "";
				}
				Columns.Add((string) rgColumn[0], oType).DefaultValue = oType == typeof(bool) ? (object) false : DBNull.Value;
				oStyle.MappingName = (string) rgColumn[0];
				oStyle.HeaderText = (string) rgColumn[1];
				oStyle.Width = oType == typeof(string) ? 2 * dataGrid1.PreferredColumnWidth : dataGrid1.PreferredColumnWidth;
				oStyle.ReadOnly = (string) rgColumn[0] == m_tChoiceColumn;
				oStyle.NullText = "";
				ColumnStyles.Add(oStyle);
				tSelect += (string) rgColumn[0] == m_tChoiceColumn ? ", c.ID" : oType == typeof(bool) ? ", COALESCE(t." + rgColumn[0] + ", 0)" : ", t." + rgColumn[0];
				tSelect += " AS " + rgColumn[0];
			}
			string tFrom = m_tListTable + " t WHERE t." + m_tKeyColumn + " = @ID" + m_tWhere + " ORDER BY t." + Columns[Columns.Count > 1 ? 1 : 0].ColumnName + ", t.ID";
			if (m_tChoicesTable != null)
			{
				tFrom = m_tChoicesTable + " c LEFT JOIN " + m_tListTable + " t ON t." + m_tChoiceColumn + " = c.ID AND t." + m_tKeyColumn + " = @ID ORDER BY c.Name, c.ID";
			}
			if (!m_nPersonID.IsNull)
			{
				m_oConnection.Open();
				try
				{
					FillChoices();
					ArrayList rgArgs = new ArrayList(m_rgWhereArgs);
					rgArgs.Add("@ID");
					rgArgs.Add(m_nPersonID.ID);
					using (IDataReader oReader = Data.Reader(m_oConnection, "SELECT " + tSelect + " FROM " + tFrom, rgArgs.ToArray()))
					{
						while (oReader.Read())
						{
							object[] rgValues = new object[oReader.FieldCount];
							oReader.GetValues(rgValues);
							Rows.Add(rgValues);
						}
					}
				}
				finally
				{
					m_oConnection.Close();
				}
			}
			Table.AcceptChanges();
			Table.ColumnChanged += new DataColumnChangeEventHandler(HandleColumnChanged);
			Table.RowChanged += new DataRowChangeEventHandler(HandleRowChanged);
			Table.RowDeleted += new DataRowChangeEventHandler(HandleRowChanged);
			Bind();
			m_fDirty = false;
		}

		private void FillChoices()
		{
			foreach (object[] rgLookup in m_rgLookups)
			{
				((DataGridLookupColumn) rgLookup[0]).SetItems(Lookups.List(m_oConnection, (string) rgLookup[1]));
			}
		}

		/// <summary>
		/// Reloads the choices of the lookup columns (their lists changed).
		/// </summary>
		private void RequeryChoices()
		{
			m_oConnection.Open();
			try
			{
				FillChoices();
			}
			finally
			{
				m_oConnection.Close();
			}
			dataGrid1.Invalidate();
		}

		/// <summary>
		/// Inserts, updates and deletes the changed rows inside the caller's transaction. A new
		/// row takes the ID it was given.
		/// </summary>
		public void Save(SqlTransaction transaction)
		{
			if (m_tListTable == null)
			{
				return;
			}
			m_fQuiet = true;
			try
			{
				foreach (DataRow oRow in Rows)
				{
					ArrayList rgArgs = new ArrayList();
					string tNames = m_tKeyColumn, tValues = "@" + m_tKeyColumn, tSets = "";
					rgArgs.Add("@" + m_tKeyColumn);
					rgArgs.Add(m_nPersonID.ID);
					if (oRow.RowState == DataRowState.Deleted)
					{
						Data.Execute(transaction, "DELETE FROM " + m_tListTable + " WHERE ID = @ID", "@ID", oRow["ID", DataRowVersion.Original]);
						continue;
					}
					foreach (object[] rgColumn in m_rgListColumns)
					{
						string tName = (string) rgColumn[0];
						tNames += ", " + tName;
						tValues += ", @" + tName;
						tSets += (tSets.Length == 0 ? "" : ", ") + tName + " = @" + tName;
						rgArgs.Add("@" + tName);
						rgArgs.Add(oRow[tName]);
					}
					if (oRow.RowState == DataRowState.Added || (oRow.RowState == DataRowState.Modified && oRow["ID"] is DBNull))
					{
						oRow["ID"] = Data.Insert(transaction, "INSERT INTO " + m_tListTable + " (" + tNames + ") VALUES (" + tValues + ")", rgArgs.ToArray());
					}
					else if (oRow.RowState == DataRowState.Modified)
					{
						rgArgs.Add("@ID");
						rgArgs.Add(oRow["ID"]);
						Data.Execute(transaction, "UPDATE " + m_tListTable + " SET " + tSets + " WHERE ID = @ID", rgArgs.ToArray());
					}
				}
			}
			finally
			{
				m_fQuiet = false;
			}
		}

		/// <summary>
		/// Marks the rows clean after the transaction commits.
		/// </summary>
		public void AcceptChanges()
		{
			Table.AcceptChanges();
			m_fDirty = false;
		}

		private void HandleColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			MarkDirty();
		}

		/// <summary>
		/// A row added, changed or deleted: one that saves each change is written now.
		/// </summary>
		private void HandleRowChanged(object sender, DataRowChangeEventArgs e)
		{
			if (e.Action == DataRowAction.Commit || m_fQuiet)
			{
				return;
			}
			MarkDirty();
			if (m_fSaveEachChange)
			{
				Data.InTransaction(m_oConnection, new TransactionDelegate(Save));
				AcceptChanges();
			}
		}

		private void MarkDirty()
		{
			if (!m_fQuiet)
			{
				m_fDirty = true;
				RaiseDirty();
			}
		}

		protected void RaiseDirty()
		{
			if (DirtyRaised != null)
			{
				DirtyRaised(this, EventArgs.Empty);
			}
		}
	}
}
