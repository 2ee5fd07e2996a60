using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ApexReports
{
	/// <summary>
	/// An organization filter, with an option to show initials, for the succession reports.
	/// Preview raises ClickPreview with the form as sender; the form stays open until the caller
	/// closes it, so an empty result lets the user change the filter.
	/// </summary>
	public class frmFilterInitials : frmReportFilter
	{
		private CheckBox chkInitials;

		public event EventHandler ClickPreview;

		public frmFilterInitials() : base("", FilterFieldsEnum.Organization)
		{
			chkInitials = new CheckBox();
			chkInitials.Name = "chkInitials";
			chkInitials.Text = "Show &initials instead of names";
			AddField("", chkInitials);
		}

		public bool ShowInitials
		{
			get { return chkInitials.Checked; }
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, string caption, bool offerInitials)
		{
			Text = caption;
			chkInitials.Enabled = offerInitials;
			return ShowDialog(owner, connection);
		}

		protected override void Preview()
		{
			if (ClickPreview != null)
			{
				ClickPreview(this, EventArgs.Empty);
			}
		}
	}
}
