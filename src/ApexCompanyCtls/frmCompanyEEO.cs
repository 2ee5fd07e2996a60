using System;
using System.Windows.Forms;
using ApexBOs;

namespace ApexCompanyCtls
{
	/// <summary>
	/// The EEO-1 report.
	/// </summary>
	public class frmCompanyEEO : System.Windows.Forms.Form
	{
		public frmCompanyEEO()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, Global global)
		{
			throw new NotImplementedException();
		}
	}
}
