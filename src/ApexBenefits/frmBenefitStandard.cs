using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexHRClasses;

namespace ApexBenefits
{
	/// <summary>
	/// Adds a standard benefit.
	/// </summary>
	public class frmBenefitStandard : System.Windows.Forms.Form
	{
		public frmBenefitStandard()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, ApexHelp help, string currency)
		{
			throw new NotImplementedException();
		}
	}
}
