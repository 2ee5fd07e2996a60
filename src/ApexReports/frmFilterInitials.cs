using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBOs;

namespace ApexReports
{
	/// <summary>
	/// An organization filter, with an option to show initials, for the succession reports.
	/// Preview raises ClickPreview with the form as sender; the form stays open until the caller
	/// closes it, so an empty result lets the user change the filter.
	/// </summary>
	public class frmFilterInitials : System.Windows.Forms.Form
	{
		private bool m_fShowInitials;

		public event EventHandler ClickPreview;

		public frmFilterInitials()
		{
		}

		public bool ShowInitials
		{
			get { return m_fShowInitials; }
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, string caption, bool offerInitials)
		{
			throw new NotImplementedException();
		}

		public EmployeeOrgFilter GetEmployeeOrgFilter()
		{
			throw new NotImplementedException();
		}
	}
}
