/*
 * Extends frmLookupList to the Holidays table with one extra Date column, ordered by date. The
 * three overrides turn a row's Date into list text, into the picker value, and the picker back
 * into the value to save.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Edits the holidays: a name and a date each.
	/// </summary>
	public class frmHolidays : frmLookupList
	{
		private DateTimePicker dtpDate;

		public frmHolidays() : base("Holidays", "Holidays", null)
		{
			// ExtraTexts and ExtraValues each return one value, matching this one extra column.
			m_rgExtraColumns = new string[] { "Date" };
			m_tOrderBy = "Date";
			this.colName.Text = "Holiday";
			this.lvwItems.Columns.Add("Date", 100, HorizontalAlignment.Left);
			this.dtpDate = new DateTimePicker();
			this.dtpDate.Format = DateTimePickerFormat.Short;
			this.dtpDate.Name = "dtpDate";
			this.dtpDate.Width = 120;
			AddField("&Date:", this.dtpDate);
		}

		protected override string[] ExtraTexts(DataRow row)
		{
			return new string[] { Convert.ToDateTime(row["Date"]).ToShortDateString() };
		}

		protected override void ShowExtras(DataRow row)
		{
			dtpDate.Value = Convert.ToDateTime(row["Date"]);
		}

		protected override object[] ExtraValues()
		{
			// .Date drops the time of day, so the value saved is always midnight of the picked
			// day.
			return new object[] { dtpDate.Value.Date };
		}
	}
}
