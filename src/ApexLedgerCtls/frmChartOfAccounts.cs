/*
 * Shows the chart of accounts on the generic lookup-list form, adding each account's number and
 * type beside its name. The three overrides map those extra columns: ExtraTexts gives the list
 * cells, ShowExtras fills the edit fields from a row, and ExtraValues returns the edited values to
 * save.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexCompanyCtls;

namespace ApexLedgerCtls
{
	/// <summary>
	/// The chart of accounts, modeless: each account's number, name and type.
	/// </summary>
	public class frmChartOfAccounts : frmLookupList
	{
		private TextBox txtNumber;
		private ComboBox cboType;

		public frmChartOfAccounts() : base("Accounts", "Chart of Accounts", null)
		{
			// This order (Number, then AccountType) has to match the list columns added below and
			// the arrays that ExtraTexts and ExtraValues return.
			m_rgExtraColumns = new string[] { "Number", "AccountType" };
			m_tOrderBy = "Number";
			this.colName.Text = "Account";
			this.lvwItems.Columns.Add("Number", 80, HorizontalAlignment.Left);
			this.lvwItems.Columns.Add("Type", 100, HorizontalAlignment.Left);
			this.txtNumber = new TextBox();
			this.txtNumber.Name = "txtNumber";
			this.cboType = new ComboBox();
			this.cboType.DropDownStyle = ComboBoxStyle.DropDownList;
			// ShowExtras selects by the stored AccountType text, so these strings must match the
			// stored values exactly.
			this.cboType.Items.AddRange(new object[] { "Asset", "Liability", "Equity", "Income", "Expense" });
			this.cboType.Name = "cboType";
			this.cboType.SelectedIndex = 0;
			AddField("N&umber:", this.txtNumber);
			AddField("&Type:", this.cboType);
		}

		public void Show(Form owner, SqlConnection connection)
		{
			// Passes null for the last argument, the same value the constructor passes to the
			// base.
			Show(owner, connection, null);
		}

		protected override string[] ExtraTexts(DataRow row)
		{
			// Convert.ToString turns a DBNull number or type into an empty string instead of
			// throwing.
			return new string[] { Convert.ToString(row["Number"]), Convert.ToString(row["AccountType"]) };
		}

		protected override void ShowExtras(DataRow row)
		{
			txtNumber.Text = Convert.ToString(row["Number"]);
			cboType.SelectedItem = Convert.ToString(row["AccountType"]);
		}

		protected override object[] ExtraValues()
		{
			// The number is trimmed so stray spaces are not saved; the type goes out as the
			// selected string.
			return new object[] { txtNumber.Text.Trim(), cboType.SelectedItem };
		}
	}
}
