using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;

namespace ApexReports
{
	/// <summary>
	/// Filter for the benefit enrollment of one employee. Currency is set before ShowDialog.
	/// </summary>
	public class frmFilterEmployeeBenefitEnrollment : System.Windows.Forms.Form
	{
		private string m_tCurrency = "";

		public frmFilterEmployeeBenefitEnrollment()
		{
		}

		public string Currency
		{
			get { return m_tCurrency; }
			set { m_tCurrency = value; }
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, NullableID personID)
		{
			throw new NotImplementedException();
		}
	}
}
