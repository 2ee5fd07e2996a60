using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexHRClasses;

namespace ApexBenefits
{
	/// <summary>
	/// Lists and edits the benefits; the benefits grid is told of changes.
	/// </summary>
	public class frmBenefits : System.Windows.Forms.Form
	{
		public frmBenefits()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, ApexHelp help, frmBenefitsGrid benefitsGrid, string currency)
		{
			throw new NotImplementedException();
		}
	}
}
