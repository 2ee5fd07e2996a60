/*
 * Report filter listing each employee's certifications, with a check box, checked by default, that
 * limits the list to active employees.
 */
using System.Windows.Forms;
using ApexBOs;

namespace ApexReports
{
	/// <summary>
	/// Filter for the certifications held by each employee, active employees only unless unchecked.
	/// </summary>
	public class frmFilterCheckActive : frmReportFilter
	{
		private CheckBox chkActive;

		public frmFilterCheckActive() : base("Certifications Held by Each Employee", FilterFieldsEnum.Organization)
		{
			chkActive = new CheckBox();
			chkActive.Checked = true;
			chkActive.Name = "chkActive";
			chkActive.Text = "&Active employees only";
			AddField("", chkActive);
		}

		protected override ReportBase Run()
		{
			// @All is the inverse of the box. Checked passes false, so only ActiveEmployee = 1
			// passes. Unchecked passes true, and the OR lets every employee through.
			return Query("SELECT p.ListAs AS Employee, c.Name AS Certification, x.Certified, x.Expires FROM PersonCertifications x INNER JOIN People p ON p.ID = x.PersonID"
				+ " LEFT JOIN Certifications c ON c.ID = x.CertificationID WHERE (p.ActiveEmployee = 1 OR @All = 1) AND " + EmployeeOrgFilter.Where + " ORDER BY p.ListAs, c.Name", "@All", !chkActive.Checked);
		}
	}
}
