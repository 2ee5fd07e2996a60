using System;
using System.Data;
using System.Windows.Forms;
using ApexCompanyCtls;

namespace ApexPeopleCtls
{
	/// <summary>
	/// Defines the custom fields that every person has: a name and the type of its values. The
	/// person window's Other tab lists them with the person's values.
	/// </summary>
	public class frmCustomFields : frmLookupList
	{
		private ComboBox cboType;

		public frmCustomFields() : base("PersonCustomFields", "Custom Fields for Applicants & Employees", null)
		{
			m_rgExtraColumns = new string[] { "FieldType" };
			this.lvwItems.Columns.Add("Type", 100, HorizontalAlignment.Left);
			this.cboType = new ComboBox();
			this.cboType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboType.Items.AddRange(new object[] { "Text", "Number", "Date", "Yes/No" });
			this.cboType.Name = "cboType";
			this.cboType.SelectedIndex = 0;
			AddField("&Type:", this.cboType);
		}

		protected override string[] ExtraTexts(DataRow row)
		{
			return new string[] { Convert.ToString(row["FieldType"]) };
		}

		protected override void ShowExtras(DataRow row)
		{
			cboType.SelectedItem = Convert.ToString(row["FieldType"]);
		}

		protected override object[] ExtraValues()
		{
			return new object[] { cboType.SelectedItem };
		}
	}
}
