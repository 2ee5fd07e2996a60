using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBOs;

namespace ApexLeaveCtls
{
	/// <summary>
	/// Schedules FMLA for a person and shows the FMLA available.
	/// </summary>
	public class frmFMLAAdd : System.Windows.Forms.Form
	{
		public frmFMLAAdd()
		{
		}

		public DialogResult ShowDialog(IWin32Window owner, Global global, NullableID personID)
		{
			throw new NotImplementedException();
		}
	}
}
