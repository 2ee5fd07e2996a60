/*
 * Extends the shared lookup-list window with a benefit's provider, retirement-plan flag and two
 * costs. The constructor widens the form and adds three list columns and four edit fields.
 * ExtraTexts fills the list columns, ShowExtras loads the fields from a row, and ExtraValues hands
 * the fields back. Every change runs HandleChanged through a RequerySync made for that showing.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;
using ApexCompanyCtls;
using ApexHRClasses;
using ApexRecruitmentCtls;

namespace ApexBenefits
{
	/// <summary>
	/// Lists and edits the benefits; the benefits grid is told of changes. A deleted benefit's
	/// enrolments go with it.
	/// </summary>
	public class frmBenefits : frmLookupList
	{
		private TextBox txtProvider;
		private CheckBox chkTDRP;
		private NumericUpDown nudEmployeeCost;
		private NumericUpDown nudEmployerCost;
		private SqlConnection m_oConnection;
		private frmBenefitsGrid m_oBenefitsGrid;
		private string m_tCurrency = "";

		public frmBenefits() : base("Benefits", "Benefits", null)
		{
			// Columns read and written beside the name. ExtraValues returns its values in this
			// same order.
			m_rgExtraColumns = new string[] { "Provider", "TDRP", "EmployeeCost", "EmployerCost" };
			this.colName.Text = "Benefit";
			// Makes room for the three added list columns: 100 + 80 + 80 = 260 pixels.
			this.Width += 260;
			this.lvwItems.Columns.Add("Provider", 100, HorizontalAlignment.Left);
			this.lvwItems.Columns.Add("Employee", 80, HorizontalAlignment.Right);
			this.lvwItems.Columns.Add("Employer", 80, HorizontalAlignment.Right);
			this.txtProvider = new TextBox();
			this.txtProvider.Name = "txtProvider";
			this.txtProvider.Width = 220;
			this.chkTDRP = new CheckBox();
			this.chkTDRP.Name = "chkTDRP";
			this.chkTDRP.Text = "Tax-deferred retirement plan (costs in % of pay)";
			this.chkTDRP.Width = 300;
			// The costs use the same numeric field as pay in frmPositions.
			this.nudEmployeeCost = frmPositions.NewPayField("nudEmployeeCost");
			this.nudEmployerCost = frmPositions.NewPayField("nudEmployerCost");
			AddField("&Provider:", this.txtProvider);
			AddField("", this.chkTDRP);
			AddField("&Employee cost:", this.nudEmployeeCost);
			AddField("Emplo&yer cost:", this.nudEmployerCost);
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, ApexHelp help, frmBenefitsGrid benefitsGrid, string currency)
		{
			m_oConnection = connection;
			m_oBenefitsGrid = benefitsGrid;
			m_tCurrency = currency;
			// Each showing gets its own RequerySync, so HandleChanged reaches this window's
			// connection and grid.
			RequerySync oSync = new RequerySync();
			oSync.Subscribe(new VoidDelegate(HandleChanged));
			return ShowDialog(owner, connection, oSync);
		}

		/// <summary>
		/// After each change: drops the rows of a deleted benefit and tells the grid.
		/// </summary>
		private void HandleChanged()
		{
			// Opened only for the clean-up and closed again even if it fails, so the connection
			// must be closed on entry.
			m_oConnection.Open();
			try
			{
				Benefits.DeleteRowsOfDeletedBenefits(m_oConnection);
			}
			finally
			{
				m_oConnection.Close();
			}
			// The grid requeries only after the clean-up succeeds; an exception skips it.
			m_oBenefitsGrid.Requery();
		}

		/// <summary>
		/// A cost as the list shows it: a percent for a retirement plan, else an amount.
		/// </summary>
		private string Cost(DataRow row, string column)
		{
			string tCost = Convert.ToDecimal(row[column]).ToString("N2");
			// With TDRP, a cost of 5 reads 5.00%; otherwise the currency text goes in front, for
			// example $5.00.
			return Convert.ToBoolean(row["TDRP"]) ? tCost + "%" : m_tCurrency + tCost;
		}

		protected override string[] ExtraTexts(DataRow row)
		{
			return new string[] { Convert.ToString(row["Provider"]), Cost(row, "EmployeeCost"), Cost(row, "EmployerCost") };
		}

		protected override void ShowExtras(DataRow row)
		{
			txtProvider.Text = Convert.ToString(row["Provider"]);
			chkTDRP.Checked = Convert.ToBoolean(row["TDRP"]);
			nudEmployeeCost.Value = Convert.ToDecimal(row["EmployeeCost"]);
			nudEmployerCost.Value = Convert.ToDecimal(row["EmployerCost"]);
		}

		protected override object[] ExtraValues()
		{
			return new object[] { txtProvider.Text, chkTDRP.Checked, nudEmployeeCost.Value, nudEmployerCost.Value };
		}
	}
}
