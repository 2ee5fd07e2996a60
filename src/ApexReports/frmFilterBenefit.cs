/*
 * Report filter listing employees enrolled in one chosen benefit, with their start date and the
 * benefit's costs. LoadChoices fills the benefit combo after the base choices. Run passes the
 * chosen ID as @BenefitID and formats both cost columns as money in the currency given to
 * ShowDialog.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseCtls;
using ApexBOs;

namespace ApexReports
{
	/// <summary>
	/// Filter for the list of participants in one benefit: the employees enrolled, since when, and
	/// the benefit's costs in the company's currency.
	/// </summary>
	public class frmFilterBenefit : frmReportFilter
	{
		private ctlAxCombo cboBenefit;
		private string m_tCurrency = "";

		public frmFilterBenefit() : base("Participants in Benefit", FilterFieldsEnum.Organization)
		{
			cboBenefit = new ctlAxCombo();
			cboBenefit.Name = "cboBenefit";
			AddField("&Benefit:", cboBenefit);
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, string currency)
		{
			// Stored before the dialog runs so Run can format the costs with it.
			m_tCurrency = currency;
			return ShowDialog(owner, connection);
		}

		protected override void LoadChoices()
		{
			base.LoadChoices();
			cboBenefit.AddItems(Data.ListItems(m_oConnection, "SELECT ID, Name FROM Benefits ORDER BY Name"));
			// Selects the first benefit so Run has an ID. With no benefits the selection stays
			// empty.
			cboBenefit.SelectedIndex = cboBenefit.Items.Count > 0 ? 0 : -1;
		}

		protected override string ReportTitle
		{
			// Adds the chosen benefit's name to the title.
			get { return Text + ": " + cboBenefit.Text; }
		}

		protected override string Sql
		{
			get { return "SELECT p.ListAs AS Employee, eb.Started AS Since, b.TDRP, b.EmployeeCost AS [Employee Cost], b.EmployerCost AS [Employer Cost] FROM EmployeeBenefits eb"
				+ " JOIN People p ON p.ID = eb.PersonID JOIN Benefits b ON b.ID = eb.BenefitID WHERE eb.Enrolled = 1 AND eb.BenefitID = @BenefitID AND "
				+ EmployeeOrgFilter.Where + " ORDER BY p.ListAs"; }
		}

		protected override ReportBase Run()
		{
			// Sql is passed along with the parameter, so the query reads the benefit the combo
			// shows.
			ReportBase oReport = Query(Sql, "@BenefitID", cboBenefit.SelectedInt);
			// Runs the report again on the rows with the two cost columns turned into money text.
			oReport.Run(ReportText.Money(oReport.Rows, m_tCurrency, "Employee Cost", "Employer Cost"));
			return oReport;
		}
	}
}
