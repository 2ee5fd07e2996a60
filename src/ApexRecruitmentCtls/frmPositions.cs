/*
 * Lookup list window for positions that adds a pay minimum, a pay maximum and a pay period to the
 * name column of the base list. The constructor names three extra row columns (PayMin, PayMax,
 * PeriodID). The overrides move values between those columns and the three added fields:
 * ExtraTexts fills the list columns, ShowExtras fills the fields from a row, and ExtraValues reads
 * the fields back in the same order. The currency passed to Show is put in front of both pay
 * figures in the list.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;
using ApexCompanyCtls;

namespace ApexRecruitmentCtls
{
	/// <summary>
	/// Lists and edits the positions (jobs): a title and a pay range per pay period.
	/// </summary>
	public class frmPositions : frmLookupList
	{
		private NumericUpDown nudPayMin;
		private NumericUpDown nudPayMax;
		private ctlAxCombo cboPeriod;
		private string m_tCurrency = "";

		public frmPositions() : base("Positions", "Positions", null)
		{
			// ShowExtras and ExtraTexts read these column names, and ExtraValues returns the field
			// values in this same order.
			m_rgExtraColumns = new string[] { "PayMin", "PayMax", "PeriodID" };
			this.colName.Text = "Position";
			this.Width += 100;
			this.lvwItems.Columns.Add("Pay Range", 150, HorizontalAlignment.Left);
			this.lvwItems.Columns.Add("Per", 80, HorizontalAlignment.Left);
			this.nudPayMin = NewPayField("nudPayMin");
			this.nudPayMax = NewPayField("nudPayMax");
			this.cboPeriod = new ctlAxCombo();
			this.cboPeriod.Name = "cboPeriod";
			this.cboPeriod.Width = 120;
			AddField("Pay &from:", this.nudPayMin);
			AddField("Pay &to:", this.nudPayMax);
			AddField("&Per:", this.cboPeriod);
		}

		public void Show(Form owner, SqlConnection connection, RequerySync positionsSync, string currency)
		{
			// Stored before the base Show so it is in place for ExtraTexts, which puts it in front
			// of each pay figure.
			m_tCurrency = currency;
			Show(owner, connection, positionsSync);
		}

		/// <summary>
		/// Internal and static so other windows can build the same field: two decimals, thousands
		/// separators, and an upper limit of 100,000,000.
		/// </summary>
		internal static NumericUpDown NewPayField(string name)
		{
			NumericUpDown oField = new NumericUpDown();
			oField.DecimalPlaces = 2;
			oField.Maximum = 100000000;
			oField.Name = name;
			oField.ThousandsSeparator = true;
			oField.Width = 120;
			return oField;
		}

		protected override void LoadChoices(SqlConnection connection)
		{
			// Cleared first so that loading again does not add the periods twice.
			cboPeriod.Items.Clear();
			cboPeriod.AddItems(Periods.ListAsListItems(connection));
		}

		protected override string[] ExtraTexts(DataRow row)
		{
			// With currency "$", PayMin 30000 and PayMax 45000, the first text is "$30,000.00 -
			// $45,000.00". A period ID the combo has no caption for shows as "".
			return new string[]
				{
					m_tCurrency + Convert.ToDecimal(row["PayMin"]).ToString("N2") + " - " + m_tCurrency + Convert.ToDecimal(row["PayMax"]).ToString("N2"),
					cboPeriod.CaptionOf(Convert.ToInt32(row["PeriodID"])) ?? ""
				};
		}

		protected override void ShowExtras(DataRow row)
		{
			// NumericUpDown.Value throws if a stored pay lies outside the field's range.
			nudPayMin.Value = Convert.ToDecimal(row["PayMin"]);
			nudPayMax.Value = Convert.ToDecimal(row["PayMax"]);
			cboPeriod.SelectedInt = Convert.ToInt32(row["PeriodID"]);
		}

		protected override object[] ExtraValues()
		{
			return new object[] { nudPayMin.Value, nudPayMax.Value, cboPeriod.SelectedInt };
		}
	}
}
