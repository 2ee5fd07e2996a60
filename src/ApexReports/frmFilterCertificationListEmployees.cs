/*
 * Report filter listing the employees who hold one chosen certification, with the dates certified
 * and expiring and the note. The combo is filled from the Certifications lookup, and its selected
 * ID is passed as @CertificationID.
 */
using ApexBaseCtls;
using ApexBOs;

namespace ApexReports
{
	/// <summary>
	/// Filter for the list of employees with a chosen certification.
	/// </summary>
	public class frmFilterCertificationListEmployees : frmReportFilter
	{
		private ctlAxCombo cboCertification;

		public frmFilterCertificationListEmployees() : base("Employees with Certification", FilterFieldsEnum.Organization)
		{
			cboCertification = new ctlAxCombo();
			cboCertification.Name = "cboCertification";
			AddField("&Certification:", cboCertification);
		}

		protected override void LoadChoices()
		{
			base.LoadChoices();
			cboCertification.AddItems(Lookups.List(m_oConnection, "Certifications"));
		}

		protected override string ReportTitle
		{
			// Adds the chosen certification's name to the title.
			get { return Text + ": " + cboCertification.Text; }
		}

		protected override ReportBase Run()
		{
			// No ActiveEmployee condition applies here, so inactive holders are listed too.
			return Query("SELECT p.ListAs AS Employee, x.Certified, x.Expires, x.Note FROM PersonCertifications x INNER JOIN People p ON p.ID = x.PersonID"
				+ " WHERE x.CertificationID = @CertificationID AND " + EmployeeOrgFilter.Where + " ORDER BY p.ListAs", "@CertificationID", cboCertification.SelectedInt);
		}
	}
}
