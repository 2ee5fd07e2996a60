using System;
using System.Windows.Forms;
using ApexBaseCtls;
using ApexBOs;

namespace ApexPeopleCtls
{
	/// <summary>
	/// The person's note and the company's custom fields for people: one row for each field
	/// defined, with this person's value. The note is saved with the person's record; the
	/// custom fields save themselves.
	/// </summary>
	public class ctlPersonCustomField : ctlAxGrid
	{
		private Label lblNote = new Label();
		private TextBox txtNote = new TextBox();
		private bool m_fDirtyNote;
		private bool m_fSettingNote;

		public ctlPersonCustomField()
		{
			ListOf("PersonCustomFieldValues", "PersonID", "PersonCustomFields", "FieldID");
			AddListColumn("FieldID", "Field", "PersonCustomFields");
			AddListColumn("Value", "Value", typeof(string));
			Caption = "Custom Fields";
			txtNote.Name = "txtNote";
			txtNote.Multiline = true;
			txtNote.ScrollBars = ScrollBars.Vertical;
			txtNote.Dock = DockStyle.Top;
			txtNote.Height = 96;
			txtNote.TextChanged += new EventHandler(txtNote_TextChanged);
			lblNote.Text = "Note";
			lblNote.Dock = DockStyle.Top;
			lblNote.Height = 16;
			Controls.Add(txtNote);
			Controls.Add(lblNote);
		}

		public string Note
		{
			get { return txtNote.Text; }
			set
			{
				m_fSettingNote = true;
				try
				{
					txtNote.Text = value;
				}
				finally
				{
					m_fSettingNote = false;
				}
			}
		}

		/// <summary>
		/// True once the note was changed and not yet saved.
		/// </summary>
		public bool DirtyNote
		{
			get { return m_fDirtyNote; }
			set { m_fDirtyNote = value; }
		}

		/// <summary>
		/// The work permission governs the note, the custom-field permission the fields.
		/// </summary>
		public void SetPermission(ReadWriteEnum workPermission, ReadWriteEnum customPermission)
		{
			txtNote.ReadOnly = (workPermission & ReadWriteEnum.Write) == 0;
			SetPermission((ReadWriteCreateDeleteEnum) (int) customPermission);
		}

		/// <summary>
		/// Loads the fields; the control grows to show the note and them on the page.
		/// </summary>
		public override void Requery()
		{
			base.Requery();
			Height = 340;
		}

		private void txtNote_TextChanged(object sender, EventArgs e)
		{
			if (!m_fSettingNote)
			{
				m_fDirtyNote = true;
				RaiseDirty();
			}
		}
	}
}
