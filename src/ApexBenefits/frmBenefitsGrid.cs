using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexHRClasses;

namespace ApexBenefits
{
	/// <summary>
	/// The benefits grid, which the main window makes once and shows on every click. It opens a
	/// person's benefits through the delegate; person windows hold it as their IBenefitSync.
	/// </summary>
	public class frmBenefitsGrid : System.Windows.Forms.Form, IBenefitSync
	{
		public frmBenefitsGrid()
		{
		}

		public void Show(Form owner, SqlConnection connection, ApexHelp help, IntDelegate fnOpenPersonBenefits, string currency)
		{
			throw new NotImplementedException();
		}
	}
}
