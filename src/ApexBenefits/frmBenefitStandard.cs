using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBOs;
using ApexEmployeeCtls;
using ApexHRClasses;

namespace ApexBenefits
{
	/// <summary>
	/// Adds a standard benefit: its name, provider, and the employee's and employer's cost a
	/// month in the company's currency. OK adds it.
	/// </summary>
	public class frmBenefitStandard : frmEmployeeWizard
	{
		private bool m_fTDRP;
		private string m_tTitle;

		public frmBenefitStandard() : this(false, "Add Standard Benefit")
		{
			ctlFields.AddText("Provider", "Provider");
		}

		/// <summary>
		/// A tax-deferred retirement plan (tdrp) has no provider, and its costs are percents of pay.
		/// </summary>
		protected frmBenefitStandard(bool tdrp, string title)
		{
			m_fTDRP = tdrp;
			m_tTitle = title;
			ctlFields.AddText("Name", "Name");
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, ApexHelp help, string currency)
		{
			return ShowDialog(owner, connection, "Employee " + currency + "/mo.", "Employer " + currency + "/mo.");
		}

		/// <summary>
		/// Adds the two cost fields under these captions and shows the dialog.
		/// </summary>
		protected DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, string employeeCaption, string employerCaption)
		{
			ctlFields.AddNumber("EmployeeCost", employeeCaption, 2);
			ctlFields.AddNumber("EmployerCost", employerCaption, 2);
			return ShowWizard(owner, connection, 0, m_tTitle);
		}

		protected override void LoadFields(SqlConnection openConnection)
		{
			Text = m_tTitle;
		}

		protected override void Apply(SqlTransaction transaction)
		{
			Benefits.Insert(transaction, (string) ctlFields.Get("Name"), m_fTDRP ? "" : (string) ctlFields.Get("Provider"), m_fTDRP,
				(decimal) ctlFields.Get("EmployeeCost"), (decimal) ctlFields.Get("EmployerCost"));
		}
	}
}
