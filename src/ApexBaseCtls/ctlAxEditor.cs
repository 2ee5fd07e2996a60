using System;
using System.Collections;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;

namespace ApexBaseCtls
{
	/// <summary>
	/// A record editor: labelled fields, one a row, in as many columns as its height asks for.
	/// A subclass or a form adds its fields by name and reads and writes them through Get and Set. Values
	/// set through Set leave it clean; a change the user makes sets Dirty and raises DirtyRaised.
	/// Each field is a control named after it with a prefix (txt, chk, dtp, cbo, nud).
	/// </summary>
	public class ctlAxEditor : UserControl
	{
		private const int RowHeight = 21;
		private Hashtable m_oFields = new Hashtable();
		private ArrayList m_rgRows = new ArrayList();
		private int m_iLabelWidth = 100;
		private int m_iLoading;
		private bool m_fDirty;

		public event EventHandler DirtyRaised;

		/// <summary>
		/// True once the user changed a value that is not yet saved.
		/// </summary>
		public bool Dirty
		{
			get { return m_fDirty; }
			set { m_fDirty = value; }
		}

		/// <summary>
		/// Write permission makes the fields editable; Read alone or None leaves them locked.
		/// </summary>
		public void SetPermission(ReadWriteEnum permission)
		{
			Enabled = (permission & ReadWriteEnum.Write) != 0;
		}

		/// <summary>
		/// The height that shows every row in one column.
		/// </summary>
		public int FieldsHeight
		{
			get { return m_rgRows.Count * RowHeight + 4; }
		}

		protected int LabelWidth
		{
			get { return m_iLabelWidth; }
			set { m_iLabelWidth = value; }
		}

		public TextBox AddText(string name, string caption)
		{
			TextBox oText = new TextBox();
			oText.TextChanged += new EventHandler(HandleChange);
			return (TextBox) AddField("txt", name, caption, oText);
		}

		public CheckBox AddCheck(string name, string caption)
		{
			CheckBox oCheck = new CheckBox();
			oCheck.Text = caption;
			oCheck.CheckedChanged += new EventHandler(HandleChange);
			return (CheckBox) AddField("chk", name, null, oCheck);
		}

		/// <summary>
		/// A date; a nullable one has a check box that is clear for no date.
		/// </summary>
		public DateTimePicker AddDate(string name, string caption, bool nullable)
		{
			ctlAxDateTimePicker oDate = new ctlAxDateTimePicker();
			oDate.ShowCheckBox = nullable;
			oDate.ValueChanged += new EventHandler(HandleChange);
			return (DateTimePicker) AddField("dtp", name, caption, oDate);
		}

		/// <summary>
		/// A choice from a list; Fill gives it the list.
		/// </summary>
		public ctlAxCombo AddCombo(string name, string caption)
		{
			ctlAxCombo oCombo = new ctlAxCombo();
			oCombo.SelectedIndexChanged += new EventHandler(HandleChange);
			return (ctlAxCombo) AddField("cbo", name, caption, oCombo);
		}

		public NumericUpDown AddNumber(string name, string caption, int decimals)
		{
			NumericUpDown oNumber = new NumericUpDown();
			oNumber.DecimalPlaces = decimals;
			oNumber.Maximum = 1000000000;
			oNumber.ValueChanged += new EventHandler(HandleChange);
			return (NumericUpDown) AddField("nud", name, caption, oNumber);
		}

		private Control AddField(string prefix, string name, string caption, Control field)
		{
			field.Name = prefix + name;
			m_oFields[name] = field;
			Label oLabel = null;
			if (caption != null)
			{
				oLabel = new Label();
				oLabel.Text = caption;
				oLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
				Controls.Add(oLabel);
			}
			Controls.Add(field);
			m_rgRows.Add(new Control[] {oLabel, field});
			PerformLayout();
			return field;
		}

		/// <summary>
		/// The list of a choice field, with an empty choice (0) first where asked. The choice made
		/// stays if it is still there; otherwise the first is chosen.
		/// </summary>
		public void Fill(string name, ListItem[] items, bool withEmpty)
		{
			ctlAxCombo oCombo = (ctlAxCombo) m_oFields[name];
			m_iLoading++;
			try
			{
				int nSelected = oCombo.SelectedInt;
				oCombo.Items.Clear();
				if (withEmpty)
				{
					oCombo.AddItem("", 0);
				}
				oCombo.AddItems(items);
				oCombo.SelectedInt = nSelected;
				if (oCombo.SelectedIndex < 0 && oCombo.Items.Count > 0)
				{
					oCombo.SelectedIndex = 0;
				}
			}
			finally
			{
				m_iLoading--;
			}
		}

		/// <summary>
		/// The field's value: string, bool, DateTime, int (the choice) or decimal.
		/// </summary>
		public object Get(string name)
		{
			Control oField = (Control) m_oFields[name];
			if (oField is CheckBox)
			{
				return ((CheckBox) oField).Checked;
			}
			if (oField is DateTimePicker)
			{
				return ((DateTimePicker) oField).Value.Date;
			}
			if (oField is ctlAxCombo)
			{
				return ((ctlAxCombo) oField).SelectedInt;
			}
			if (oField is NumericUpDown)
			{
				return ((NumericUpDown) oField).Value;
			}
			return oField.Text;
		}

		public void Set(string name, object value)
		{
			Control oField = (Control) m_oFields[name];
			m_iLoading++;
			try
			{
				if (oField is CheckBox)
				{
					((CheckBox) oField).Checked = (bool) value;
				}
				else if (oField is DateTimePicker)
				{
					((DateTimePicker) oField).Value = (DateTime) value;
				}
				else if (oField is ctlAxCombo)
				{
					((ctlAxCombo) oField).SelectedInt = (int) value;
				}
				else if (oField is NumericUpDown)
				{
					((NumericUpDown) oField).Value = Convert.ToDecimal(value);
				}
				else
				{
					oField.Text = (string) value;
				}
			}
			finally
			{
				m_iLoading--;
			}
		}

		/// <summary>
		/// Whether a nullable date field holds no date.
		/// </summary>
		public bool IsNull(string name)
		{
			return !((DateTimePicker) m_oFields[name]).Checked;
		}

		public void SetNull(string name, bool isNull)
		{
			m_iLoading++;
			((DateTimePicker) m_oFields[name]).Checked = !isNull;
			m_iLoading--;
		}

		private void HandleChange(object sender, EventArgs e)
		{
			if (m_iLoading == 0)
			{
				m_fDirty = true;
				if (DirtyRaised != null)
				{
					DirtyRaised(this, EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Rows go down the first column while they fit in the height, then down the next. Each
		/// field, check boxes too, stands right of the labels.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			int nPerColumn = Math.Max(1, ClientSize.Height / RowHeight);
			int nColumns = (m_rgRows.Count + nPerColumn - 1) / nPerColumn;
			int nWidth = ClientSize.Width / Math.Max(1, nColumns);
			for (int i = 0; i < m_rgRows.Count; i++)
			{
				Control[] rgRow = (Control[]) m_rgRows[i];
				int x = (i / nPerColumn) * nWidth;
				int y = (i % nPerColumn) * RowHeight;
				int nLabel = Math.Min(m_iLabelWidth, nWidth / 2);
				if (rgRow[0] != null)
				{
					rgRow[0].SetBounds(x, y, nLabel - 4, RowHeight - 2);
				}
				rgRow[1].SetBounds(x + nLabel, y, nWidth - nLabel - 4, RowHeight - 2);
			}
		}
	}
}
