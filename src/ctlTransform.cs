/*
 * Builds a user control with one left-anchored panel of top-docked rows. The rows cover applicant,
 * employee, recruiter and physician, each with a classify link, a declassify link and a check box
 * for showing the person in lists and reports. There is also a recruiter-company picker row and
 * two advanced-options links that start hidden. The constructor only lays out controls; no
 * handlers or data are wired here.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace InstantHR
{
	/// <summary>
	/// Summary description for ctlTransform.
	/// </summary>
	public class ctlTransform : System.Windows.Forms.UserControl 
	{
		/// <summary>
		/// Top-docked rows stack in reverse of their order in the panel's control list, so the
		/// applicant declassify link, added last, sits at the top.
		/// </summary>
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.LinkLabel linkAdvancedHide;
		private System.Windows.Forms.LinkLabel linkAdvancedShow;
		private System.Windows.Forms.CheckBox chkActivePhysician;
		private System.Windows.Forms.LinkLabel linkDeclassifyPhysician;
		private System.Windows.Forms.LinkLabel linkClassifyPhysician;
		private System.Windows.Forms.Panel pnlRecruiterCompany;
		private ApexSelectBoxes.ctlSelectRecruiterCompany ctlSelectRecruiterCompany1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.CheckBox chkActiveRecruiter;
		private System.Windows.Forms.LinkLabel linkDeclassifyRecruiter;
		private System.Windows.Forms.LinkLabel linkClassifyRecruiter;
		private System.Windows.Forms.CheckBox chkActiveEmployee;
		private System.Windows.Forms.LinkLabel linkDeclassifyEmployee;
		private System.Windows.Forms.LinkLabel linkClassifyEmployee;
		private System.Windows.Forms.CheckBox chkActiveApplicant;
		private System.Windows.Forms.LinkLabel linkClassifyApplicant;
		private System.Windows.Forms.LinkLabel linkDeclassifyApplicant;
		private System.ComponentModel.Container components = null;

		public ctlTransform()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the designer container; the base call always runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlMain = new System.Windows.Forms.Panel();
			this.linkAdvancedHide = new System.Windows.Forms.LinkLabel();
			this.linkAdvancedShow = new System.Windows.Forms.LinkLabel();
			this.chkActivePhysician = new System.Windows.Forms.CheckBox();
			this.linkDeclassifyPhysician = new System.Windows.Forms.LinkLabel();
			this.linkClassifyPhysician = new System.Windows.Forms.LinkLabel();
			this.pnlRecruiterCompany = new System.Windows.Forms.Panel();
			this.ctlSelectRecruiterCompany1 = new ApexSelectBoxes.ctlSelectRecruiterCompany();
			this.label3 = new System.Windows.Forms.Label();
			this.chkActiveRecruiter = new System.Windows.Forms.CheckBox();
			this.linkDeclassifyRecruiter = new System.Windows.Forms.LinkLabel();
			this.linkClassifyRecruiter = new System.Windows.Forms.LinkLabel();
			this.chkActiveEmployee = new System.Windows.Forms.CheckBox();
			this.linkDeclassifyEmployee = new System.Windows.Forms.LinkLabel();
			this.linkClassifyEmployee = new System.Windows.Forms.LinkLabel();
			this.chkActiveApplicant = new System.Windows.Forms.CheckBox();
			this.linkClassifyApplicant = new System.Windows.Forms.LinkLabel();
			this.linkDeclassifyApplicant = new System.Windows.Forms.LinkLabel();
			this.pnlMain.SuspendLayout();
			this.pnlRecruiterCompany.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlMain
			// 
			this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.pnlMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.linkAdvancedHide,
																				   this.linkAdvancedShow,
																				   this.chkActivePhysician,
																				   this.linkDeclassifyPhysician,
																				   this.linkClassifyPhysician,
																				   this.pnlRecruiterCompany,
																				   this.chkActiveRecruiter,
																				   this.linkDeclassifyRecruiter,
																				   this.linkClassifyRecruiter,
																				   this.chkActiveEmployee,
																				   this.linkDeclassifyEmployee,
																				   this.linkClassifyEmployee,
																				   this.chkActiveApplicant,
																				   this.linkClassifyApplicant,
																				   this.linkDeclassifyApplicant});
			this.pnlMain.Location = new System.Drawing.Point(128, 106);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(329, 333);
			this.pnlMain.TabIndex = 26;
			// 
			// linkAdvancedHide
			// 
			this.linkAdvancedHide.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkAdvancedHide.LinkArea = new System.Windows.Forms.LinkArea(0, 10);
			this.linkAdvancedHide.Location = new System.Drawing.Point(0, 300);
			this.linkAdvancedHide.Name = "linkAdvancedHide";
			this.linkAdvancedHide.Size = new System.Drawing.Size(329, 21);
			this.linkAdvancedHide.TabIndex = 63;
			this.linkAdvancedHide.TabStop = true;
			this.linkAdvancedHide.Text = "Click here to hide advanced options.";
			this.linkAdvancedHide.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.linkAdvancedHide.Visible = false;
			// 
			// linkAdvancedShow
			// 
			this.linkAdvancedShow.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkAdvancedShow.LinkArea = new System.Windows.Forms.LinkArea(0, 10);
			this.linkAdvancedShow.Location = new System.Drawing.Point(0, 278);
			this.linkAdvancedShow.Name = "linkAdvancedShow";
			this.linkAdvancedShow.Size = new System.Drawing.Size(329, 22);
			this.linkAdvancedShow.TabIndex = 62;
			this.linkAdvancedShow.TabStop = true;
			this.linkAdvancedShow.Text = "Click here to see advanced options.";
			this.linkAdvancedShow.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.linkAdvancedShow.Visible = false;
			// 
			// chkActivePhysician
			// 
			this.chkActivePhysician.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkActivePhysician.Location = new System.Drawing.Point(0, 257);
			this.chkActivePhysician.Name = "chkActivePhysician";
			this.chkActivePhysician.Size = new System.Drawing.Size(329, 21);
			this.chkActivePhysician.TabIndex = 60;
			this.chkActivePhysician.Text = "Show this Physician in Lists and Reports";
			// 
			// linkDeclassifyPhysician
			// 
			this.linkDeclassifyPhysician.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkDeclassifyPhysician.LinkArea = new System.Windows.Forms.LinkArea(0, 10);
			this.linkDeclassifyPhysician.Location = new System.Drawing.Point(0, 235);
			this.linkDeclassifyPhysician.Name = "linkDeclassifyPhysician";
			this.linkDeclassifyPhysician.Size = new System.Drawing.Size(329, 22);
			this.linkDeclassifyPhysician.TabIndex = 61;
			this.linkDeclassifyPhysician.TabStop = true;
			this.linkDeclassifyPhysician.Text = "Click here to declassify this person as a physician.";
			this.linkDeclassifyPhysician.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// linkClassifyPhysician
			// 
			this.linkClassifyPhysician.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkClassifyPhysician.LinkArea = new System.Windows.Forms.LinkArea(0, 10);
			this.linkClassifyPhysician.Location = new System.Drawing.Point(0, 214);
			this.linkClassifyPhysician.Name = "linkClassifyPhysician";
			this.linkClassifyPhysician.Size = new System.Drawing.Size(329, 21);
			this.linkClassifyPhysician.TabIndex = 59;
			this.linkClassifyPhysician.TabStop = true;
			this.linkClassifyPhysician.Text = "Click here to classify this person as a physician.";
			this.linkClassifyPhysician.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// pnlRecruiterCompany
			// 
			this.pnlRecruiterCompany.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.ctlSelectRecruiterCompany1,
																							  this.label3});
			this.pnlRecruiterCompany.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlRecruiterCompany.Location = new System.Drawing.Point(0, 193);
			this.pnlRecruiterCompany.Name = "pnlRecruiterCompany";
			this.pnlRecruiterCompany.Size = new System.Drawing.Size(329, 21);
			this.pnlRecruiterCompany.TabIndex = 40;
			// 
			// ctlSelectRecruiterCompany1
			// 
			this.ctlSelectRecruiterCompany1.Location = new System.Drawing.Point(138, 0);
			this.ctlSelectRecruiterCompany1.Name = "ctlSelectRecruiterCompany1";
			this.ctlSelectRecruiterCompany1.Size = new System.Drawing.Size(188, 21);
			this.ctlSelectRecruiterCompany1.TabIndex = 41;
			this.ctlSelectRecruiterCompany1.Text = "ctlSelectRecruiterCompany1";
			// 
			// label3
			// 
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(138, 21);
			this.label3.TabIndex = 40;
			this.label3.Text = "&Recruiter\'s Company";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkActiveRecruiter
			// 
			this.chkActiveRecruiter.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkActiveRecruiter.Location = new System.Drawing.Point(0, 171);
			this.chkActiveRecruiter.Name = "chkActiveRecruiter";
			this.chkActiveRecruiter.Size = new System.Drawing.Size(329, 22);
			this.chkActiveRecruiter.TabIndex = 53;
			this.chkActiveRecruiter.Text = "Show this Recruiter in Lists and Reports";
			// 
			// linkDeclassifyRecruiter
			// 
			this.linkDeclassifyRecruiter.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkDeclassifyRecruiter.LinkArea = new System.Windows.Forms.LinkArea(0, 10);
			this.linkDeclassifyRecruiter.Location = new System.Drawing.Point(0, 150);
			this.linkDeclassifyRecruiter.Name = "linkDeclassifyRecruiter";
			this.linkDeclassifyRecruiter.Size = new System.Drawing.Size(329, 21);
			this.linkDeclassifyRecruiter.TabIndex = 55;
			this.linkDeclassifyRecruiter.TabStop = true;
			this.linkDeclassifyRecruiter.Text = "Click here to declassify this person as a recruiter.";
			this.linkDeclassifyRecruiter.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// linkClassifyRecruiter
			// 
			this.linkClassifyRecruiter.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkClassifyRecruiter.LinkArea = new System.Windows.Forms.LinkArea(0, 10);
			this.linkClassifyRecruiter.Location = new System.Drawing.Point(0, 128);
			this.linkClassifyRecruiter.Name = "linkClassifyRecruiter";
			this.linkClassifyRecruiter.Size = new System.Drawing.Size(329, 22);
			this.linkClassifyRecruiter.TabIndex = 54;
			this.linkClassifyRecruiter.TabStop = true;
			this.linkClassifyRecruiter.Text = "Click here to classify this person as a recruiter.";
			this.linkClassifyRecruiter.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// chkActiveEmployee
			// 
			this.chkActiveEmployee.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkActiveEmployee.Location = new System.Drawing.Point(0, 107);
			this.chkActiveEmployee.Name = "chkActiveEmployee";
			this.chkActiveEmployee.Size = new System.Drawing.Size(329, 21);
			this.chkActiveEmployee.TabIndex = 29;
			this.chkActiveEmployee.Text = "Show this Employee in Lists and Reports";
			// 
			// linkDeclassifyEmployee
			// 
			this.linkDeclassifyEmployee.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkDeclassifyEmployee.LinkArea = new System.Windows.Forms.LinkArea(0, 10);
			this.linkDeclassifyEmployee.Location = new System.Drawing.Point(0, 86);
			this.linkDeclassifyEmployee.Name = "linkDeclassifyEmployee";
			this.linkDeclassifyEmployee.Size = new System.Drawing.Size(329, 21);
			this.linkDeclassifyEmployee.TabIndex = 32;
			this.linkDeclassifyEmployee.TabStop = true;
			this.linkDeclassifyEmployee.Text = "Click here to declassify this person as an employee.";
			this.linkDeclassifyEmployee.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// linkClassifyEmployee
			// 
			this.linkClassifyEmployee.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkClassifyEmployee.LinkArea = new System.Windows.Forms.LinkArea(0, 10);
			this.linkClassifyEmployee.Location = new System.Drawing.Point(0, 64);
			this.linkClassifyEmployee.Name = "linkClassifyEmployee";
			this.linkClassifyEmployee.Size = new System.Drawing.Size(329, 22);
			this.linkClassifyEmployee.TabIndex = 26;
			this.linkClassifyEmployee.TabStop = true;
			this.linkClassifyEmployee.Text = "Click here to classify this person as an employee.";
			this.linkClassifyEmployee.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// chkActiveApplicant
			// 
			this.chkActiveApplicant.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkActiveApplicant.Location = new System.Drawing.Point(0, 43);
			this.chkActiveApplicant.Name = "chkActiveApplicant";
			this.chkActiveApplicant.Size = new System.Drawing.Size(329, 21);
			this.chkActiveApplicant.TabIndex = 58;
			this.chkActiveApplicant.Text = "Show this Applicant in Lists and Reports";
			// 
			// linkClassifyApplicant
			// 
			this.linkClassifyApplicant.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkClassifyApplicant.LinkArea = new System.Windows.Forms.LinkArea(0, 10);
			this.linkClassifyApplicant.Location = new System.Drawing.Point(0, 21);
			this.linkClassifyApplicant.Name = "linkClassifyApplicant";
			this.linkClassifyApplicant.Size = new System.Drawing.Size(329, 22);
			this.linkClassifyApplicant.TabIndex = 56;
			this.linkClassifyApplicant.TabStop = true;
			this.linkClassifyApplicant.Text = "Click here to classify this person as an applicant.";
			this.linkClassifyApplicant.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// linkDeclassifyApplicant
			// 
			this.linkDeclassifyApplicant.Dock = System.Windows.Forms.DockStyle.Top;
			this.linkDeclassifyApplicant.LinkArea = new System.Windows.Forms.LinkArea(0, 10);
			this.linkDeclassifyApplicant.Name = "linkDeclassifyApplicant";
			this.linkDeclassifyApplicant.Size = new System.Drawing.Size(329, 21);
			this.linkDeclassifyApplicant.TabIndex = 57;
			this.linkDeclassifyApplicant.TabStop = true;
			this.linkDeclassifyApplicant.Text = "Click here to declassify this person as an applicant.";
			this.linkDeclassifyApplicant.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// ctlTransform
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnlMain});
			this.Name = "ctlTransform";
			this.Size = new System.Drawing.Size(584, 544);
			this.pnlMain.ResumeLayout(false);
			this.pnlRecruiterCompany.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
