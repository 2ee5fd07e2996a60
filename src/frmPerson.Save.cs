/*
 * Loads a person's role-specific controls from permission bundles and writes the person's edits
 * back to the database. SetEmployeeControls and SetPersonXControls apply permissions and fill
 * values, and the ShowHide methods add or remove tab pages by role. The dirty handlers enable the
 * Save button and set flags that Save later checks. Save writes every dirty part on the shared
 * connection inside one transaction and commits. It then accepts grid changes, clears the dirty
 * state and refreshes the explorer and grid row. IsClean and CleanSeniority offer to save before
 * another action proceeds.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;
using ApexHRClasses;
using ApexReports;
using ApexSelectBoxes;
using Debug=System.Diagnostics.Debug;

namespace InstantHR
{
	public partial class frmPerson : Form
	{

		/// <summary>
		/// Reads the applicant with the caller's connection. Each nullable foreign key is passed as
		/// an IsNull flag paired with its value, so a null requisition or recruiter stays null in
		/// the application control. Returns the applicant so the caller can use its other fields.
		/// </summary>
		private ApplicantSelect SelectApplicantAndConnectApplicantControls(SqlConnection connection, int personID)
		{
			ApplicantSelect applicant = Applicants.Select(connection, personID);
			ctlApplication1.InitWithOpenConnection(connection, new NullableID(applicant.RequisitionIDIsNull, applicant.RequisitionID), new NullableID(applicant.RecruiterIDIsNull, applicant.RecruiterID));
			ctlSelectApplicantStage1.Requery(connection);
			return applicant;
		}

		/// <summary>
		/// One flag drives both the employee header controls and the employee tab pages. Re-added
		/// pages are appended by TabPages.Add, so after a hide and show cycle their order follows
		/// these calls, not the designer order.
		/// </summary>
		private void ShowHideEmployeeControls(bool isEmployee)
		{
			ctlOrganization1.Visible = isEmployee;
			chkActiveEmployee.Visible = isEmployee;
			ctlEmploymentStatus1.Visible = isEmployee;
			ctlSeniority1.Visible = isEmployee;
			ctlNumber.Visible = isEmployee;
			
			AddOrRemoveTabPage(isEmployee, tpCareer);
			AddOrRemoveTabPage(isEmployee, tpReviews);
			AddOrRemoveTabPage(isEmployee, tpLeave);
			AddOrRemoveTabPage(isEmployee, tpSecurity);
			AddOrRemoveTabPage(isEmployee, tpBenefits);
			AddOrRemoveTabPage(isEmployee, tpCommunication);
			AddOrRemoveTabPage(isEmployee, tpEquipment);
			AddOrRemoveTabPage(isEmployee, tpCobra);
		}

		/// <summary>
		/// Checking Contains first makes repeated calls harmless: adding a page already present, or
		/// removing one that is absent, does nothing. Removed pages stay referenced by their
		/// fields, so they can be added back later.
		/// </summary>
		private void AddOrRemoveTabPage(bool add, TabPage page)
		{
			if (add)
			{
				if (!tabControl1.TabPages.Contains(page))
				{
					tabControl1.TabPages.Add(page);
				}
			}
			else
			{
				if (tabControl1.TabPages.Contains(page))
				{
					tabControl1.TabPages.Remove(page);
				}
			}
		}

		/// <summary>
		/// Sets each control's permission first, then reads each data section (Account, Org,
		/// Termination, Pay, Review) only inside a branch where that section's permission is not
		/// None.
		/// </summary>
		private void SetEmployeeControls(EmployeeObjects e)
		{
			ctlLeaveEmployee1.SetPermission(e.EmployeeLeaveDetailPermission, e.EmployeeLeaveSummaryPermission);
			ctlTimeCard.SetPermission(e.TimecardPermission);
			// ReadWriteEnum is tested as bit flags. Any permission with the Read bit set enables
			// the filter, while None leaves it disabled.
			ctlTimecardFilter.Enabled = ((int)e.TimecardPermission & (int)ReadWriteEnum.Read) != 0;
			lblTimecardFilter.Enabled = ((int)e.TimecardPermission & (int)ReadWriteEnum.Read) != 0;
			ctlTimecardFilter.FillOptionsForTimeCards(m_oGlobal.Connection);
			ctlPositions2.SetPermission(e.PositionsPermission);
			ctlReviews.SetPermission(e.ReviewsPermission);
			ctlEquipment.SetPermission(e.EquipmentPermission);
			lblCheckedOutEquipment.Enabled = ((int)e.EquipmentPermission & (int)ReadWriteEnum.Read) != 0;
			ctlEquipmentOut.SetPermission(e.EquipmentPermission);

			ctlStatusHistory1.SetPermission(e.StatusPermission);
			
			ctlSuccessors.SetPermission(e.SucceededByPermission);
			ctlSucceeding.SetPermission(e.SucceedsPermission);

			ctlCOBRA.SetPermission(e.COBRAPermission);

			ctlExitChecklist.SetPermission(e.ExitChecklistEmployeePermission, e.ExitChecklistCompanyPermission);

			ctlCommunications.SetPermission(e.CommunicationPermission);
			lblCommunication.Enabled = ((int)e.CommunicationPermission & (int)ReadWriteEnum.Read) != 0;

			ctlEmergencyContacts1.SetPermission(e.EmergencyContactPermission);
			ctlSecurityAccount1.SetPermission(e.AccountPermission);
			
			// populate account box, not permission but content initialization
			if (e.AccountPermission != ReadWriteEnum.None)
			{
				ctlSecurityAccount1.Account = e.Account.Account;
			}

			// A single delegate instance is created so the same handler object can be removed and
			// added back below.
			EventHandler handleDirtyActiveEmployee = new EventHandler(HandleDirtyActiveEmployee);

			// HACK: make rule that if you can't view HomeOfficeOrg then you can't see active employee box
			chkActiveEmployee.Visible = e.OrgPermission != ReadWriteEnum.None;
			// With read-only org permission the box shows but is disabled, because Enabled needs
			// the Write bit and Visible needs only a permission other than None.
			chkActiveEmployee.Enabled = ((int)e.OrgPermission & (int)ReadWriteEnum.Write) != 0;

			ctlOrganization1.SetPermission(e.OrgPermission);
			ctlEmploymentStatus1.SetPermission(e.OrgPermission);
			ctlSeniority1.SetPermission(e.OrgPermission);
			ctlNumber.SetPermission(e.OrgPermission);

			if (e.OrgPermission != ReadWriteEnum.None)
			{
				ctlOrganization1.Requery(m_oGlobal.Connection, new NullableID(e.Org.ManagerIDIsNull, e.Org.ManagerID), m_oGlobal.Syncs);
				// The handler is detached while the loaded value is assigned, so loading does not
				// enable Save or set m_fDirtyActiveEmployee. Removing before adding also keeps a
				// single subscription if this method runs more than once.
				chkActiveEmployee.CheckedChanged -= handleDirtyActiveEmployee;
				chkActiveEmployee.Checked = e.Org.ActiveEmployee;
				chkActiveEmployee.CheckedChanged += handleDirtyActiveEmployee;
				ctlOrganization1.DepartmentID = e.Org.DepartmentID;
				ctlOrganization1.DivisionID = e.Org.DivisionID;
				ctlOrganization1.ShiftID = e.Org.ShiftID;
				ctlOrganization1.LocationID = e.Org.LocationID;

				ctlSeniority1.SeniorityBegins = e.Org.SeniorityBegins;
				ctlEmploymentStatus1.Requery(e.Org.Status, e.Org.Hired);

				// The employee ID is given to the number control along with the stored number.
				ctlNumber.EmployeeID = m_iPersonID;
				ctlNumber.EmployeeNumber = e.Org.EmployeeNumber;
			}

			ctlTerminated1.SetPermission(e.TerminationPermission);
			if (e.TerminationPermission != ReadWriteEnum.None)
			{
				ctlTerminated1.Rehire = e.Termination.Rehire;
				ctlTerminated1.Reason = e.Termination.Reason;
			}

			ctlCompensation.SetPermission(e.PayPermission, e.CompensationPermission);
			if (e.PayPermission != ReadWriteEnum.None)
			{
				ctlCompensation.Salaried = e.Pay.Salaried;
				ctlCompensation.OTPayMultiplier = e.Pay.OTPayMultiplier;
				ctlCompensation.HolidayPayMultiplier = e.Pay.HolidayPayMultiplier;
				ctlCompensation.WeekendPayMultiplier = e.Pay.WeekendPayMultiplier;
				ctlCompensation.OTBasis = e.Pay.OTBasis;
				ctlCompensation.FilingStatusID = e.Pay.FilingStatusID;
				ctlCompensation.FITExemptions = e.Pay.FITExemptions;
				ctlCompensation.DirectDeposit = e.Pay.DirectDeposit;
				ctlCompensation.FirstPayrollPayment = e.Pay.FirstPayrollPayment;
			}

			// With no review permission, the panel takes the date picker's place. With Read but
			// not Write, the picker shows but is disabled.
			pnlNoPermissionReview.Visible = e.ReviewPermission == ReadWriteEnum.None;
			dtpNextReview.Visible = e.ReviewPermission != ReadWriteEnum.None;
			lblNextReview.Enabled = ((int)e.ReviewPermission & (int)ReadWriteEnum.Write) != 0;
			dtpNextReview.Enabled = ((int)e.ReviewPermission & (int)ReadWriteEnum.Write) != 0;
			if (e.ReviewPermission != ReadWriteEnum.None)
			{
				dtpNextReview.Value = e.Review.NextPerformanceReview;
			}
		}

		/// <summary>
		/// Personal, license, military and immigration controls all share PersonalPermission.
		/// Values are loaded only when that permission is not None.
		/// </summary>
		private void SetPersonXControls(PersonXObjects p)
		{
			ctlPersonal1.SetPermission(p.PersonalPermission);
			ctlLicense1.SetPermission(p.PersonalPermission);
			ctlMilitary1.SetPermission(p.PersonalPermission);
			ctlImmigration1.SetPermission(p.PersonalPermission);
			ctlSkills.SetPermission(p.SkillEmployeePermission, p.SkillCompanyPermission);
			ctlUnions.SetPermission(p.UnionPermission);
			ctlTests.SetPermission(p.TestPermission);
			ctlTraining.SetPermission(p.TrainingPermission);
			ctlEmployers1.SetPermission(p.EmployersPermission);
			ctlEducation.SetPermission(p.EducationPermission);
			ctlCertifications.SetPermission(p.CertificationsPermission);
			ctlContinuing.SetPermission(p.ContinuingPermission);

			if (p.PersonalPermission != ReadWriteEnum.None)
			{
				// Each nullable date sets its IsNull flag first and assigns the date only when it
				// is not null, so a null stored date never pushes a value into the control. The
				// license, insurance, visa and passport expiry dates repeat this pattern.
				ctlPersonal1.DOBIsNull = p.PersonX.DOBIsNull;
				if (!p.PersonX.DOBIsNull)
					ctlPersonal1.DOB = p.PersonX.DOB;
				ctlPersonal1.SSN = p.PersonX.SSN;
				ctlPersonal1.RaceID = p.PersonX.RaceID;
				ctlPersonal1.MaritalStatusID = p.PersonX.MaritalStatusID;
				ctlPersonal1.Dependants = p.PersonX.Dependents;
				ctlPersonal1.Spouse = p.PersonX.Spouse;
				ctlPersonal1.Children = p.PersonX.Children;
				ctlPersonal1.Smoker = p.PersonX.Smoker;
				ctlPersonal1.Disabled = p.PersonX.Disabled;
				
				ctlLicense1.LicenseNumber = p.PersonX.DriverLicense;
				ctlLicense1.State = p.PersonX.DriverLicenseState;
				ctlLicense1.LicenseExpiresIsNull = p.PersonX.DriverLicenseExpiresIsNull;
				if (!p.PersonX.DriverLicenseExpiresIsNull)
					ctlLicense1.LicenseExpires = p.PersonX.DriverLicenseExpires;
				ctlLicense1.InsuranceExpiresIsNull = p.PersonX.InsuranceExpiresIsNull;
				if (!p.PersonX.InsuranceExpiresIsNull)
					ctlLicense1.InsuranceExpires = p.PersonX.InsuranceExpires;
				ctlLicense1.CDL = p.PersonX.CommercialDriverLicense;

				ctlMilitary1.MilitaryMask = p.PersonX.MilitaryServiceMask;

				ctlImmigration1.I9StatusID = p.PersonX.I9StatusID;
				ctlImmigration1.RenewI9Status = p.PersonX.RenewI9Status;
				ctlImmigration1.RenewI9StatusIsNull = p.PersonX.RenewI9StatusIsNull;
				ctlImmigration1.Visa = p.PersonX.Visa;
				ctlImmigration1.VisaExpiresIsNull = p.PersonX.VisaExpiresIsNull;
				if (!p.PersonX.VisaExpiresIsNull)
					ctlImmigration1.VisaExpires = p.PersonX.VisaExpires;
				ctlImmigration1.Country = p.PersonX.CountryOfCitizenship;
				ctlImmigration1.Passport = p.PersonX.Passport;
				ctlImmigration1.PassportExpiresIsNull = p.PersonX.PassportExpiresIsNull;
				if (!p.PersonX.PassportExpiresIsNull)
					ctlImmigration1.PassportExpires = p.PersonX.PassportExpires;
			}
		}

		/// <summary>
		/// The same show and hide helper is used for the personal tabs.
		/// </summary>
		private void ShowHidePersonXControls(bool isPersonX)
		{
			AddOrRemoveTabPage(isPersonX, tpPersonal);
			AddOrRemoveTabPage(isPersonX, tpTests);
			AddOrRemoveTabPage(isPersonX, tpEducation);
			AddOrRemoveTabPage(isPersonX, tpExperience);
			AddOrRemoveTabPage(isPersonX, tpPreemployment);
		}

		/// <summary>
		/// Returns true when the form is already clean, because d starts as Yes and btnSave.Enabled
		/// is the form-wide dirty indicator. It also returns true when the user picks Yes and Save
		/// runs. No or Cancel return false and nothing is saved. An exception from Save propagates
		/// to the caller.
		/// </summary>
		private bool IsClean()
		{
			DialogResult d = DialogResult.Yes;

			if (btnSave.Enabled)
			{
				d = MessageBox.Show(this, "You must save your changes before you can classify this person. Do you want to save your changes now?",
					"Save Changes", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				if (d == DialogResult.Yes)
				{
					Save();
				}
			}

			return d == DialogResult.Yes;
		}

		private bool IsEmployee()
		{
			// m_iRoleMask is a bit mask, so one person can hold several roles. A mask with both
			// the Employee and Applicant bits makes both IsEmployee and IsApplicant true.
			return (m_iRoleMask & PersonRoleEnum.Employee) > 0;
		}

		private bool IsRecruiter()
		{
			return (m_iRoleMask & PersonRoleEnum.Recruiter) > 0;
		}

		private bool IsPhysician()
		{
			return (m_iRoleMask & PersonRoleEnum.Physician) > 0;
		}

		private bool IsApplicant()
		{
			return (m_iRoleMask & PersonRoleEnum.Applicant) > 0;
		}

		#region "hacked helper methods"


		private void linkAdvancedShow_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Resuming layout in finally keeps the form from staying suspended if the refresh
			// throws.
			SuspendLayout();
			try
			{
				m_fShowAdvanced = true;
				LastlyRefreshLinkVisibility();
			}
			finally
			{
				ResumeLayout();
			}
		}

		private void linkAdvancedHide_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			SuspendLayout();
			try
			{
				m_fShowAdvanced = false;
				LastlyRefreshLinkVisibility();
			}
			finally
			{
				ResumeLayout();
			}
		}

		private void LastlyRefreshLinkVisibility()
		{
		}

		#endregion

		/// <summary>
		/// Every dirty handler enables Save. The extra flags set below are the only record Save
		/// consults for gender, active employee and next review changes.
		/// </summary>
		private void HandleDirty(object sender, EventArgs e)
		{
			btnSave.Enabled = true;
		}

		private void HandleDirtyGender(object sender, EventArgs e)
		{
			btnSave.Enabled = true;
			m_fDirtyGender = true;
		}

		private void HandleDirtyActiveEmployee(object sender, EventArgs e)
		{
			btnSave.Enabled = true;
			m_fDirtyActiveEmployee = true;
		}

		private void HandleDirtyNextReview(object sender, EventArgs e)
		{
			btnSave.Enabled = true;
			m_fDirtyNextReview = true;
		}

		/// <summary>
		/// Exposes the leave control's current filter period.
		/// </summary>
		public PeriodOption LeaveFilterPeriod
		{
			get
			{
				return ctlLeaveEmployee1.LeaveFilterPeriod;
			}
		}

	/////////////////
	#region "Event handlers"

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			Save();
		}

		/// <summary>
		/// Opens the shared connection, so it must be closed on entry; SqlConnection.Open throws on
		/// an already open connection. Each dirty section is written through one transaction. The
		/// grid controls accept their changes only after Commit, the dirty state is cleared, and
		/// the grid row is requeried after the connection closes. Any failure rolls back and
		/// rethrows, so the flags and the enabled Save button stay as they were and the user can
		/// retry.
		/// </summary>
		private void Save()
		{
			m_oGlobal.Connection.Open();
			try
			{
				SqlTransaction tr = m_oGlobal.Connection.BeginTransaction();
				try
				{
					// x is created only in the employee branch, so the personal, license,
					// immigration and military fields are written only for a person with the
					// Employee role.
					PersonExtended x = null;

					// p is created up front but written only when one of the person fields below
					// is dirty.
					Person p = new Person();

					// PersonHome
					if (ctlHomeContact1.Dirty || ctlHomeAddress1.Dirty)
					{
						PersonHome h = new PersonHome();
						h.HomeAddress = this.ctlHomeAddress1.HomeAddress;
						h.HomeAddress2 = this.ctlHomeAddress1.HomeAddress2;
						h.HomeCity = this.ctlHomeAddress1.HomeCity;
						h.HomeCountry = this.ctlHomeAddress1.HomeCountry;
						h.HomeEmail = this.ctlHomeContact1.Email;
						h.HomeFax = this.ctlHomeContact1.HomeFax;
						h.HomePhone = this.ctlHomeContact1.HomePhone;
						h.HomeState = this.ctlHomeAddress1.HomeState;
						h.HomeZip = this.ctlHomeAddress1.HomeZip;
						h.Update(tr, m_iPersonID);
					}

					// employee tables: org, termination, review, pay
					if (IsEmployee())
					{
						if (x == null) x = new PersonExtended();
						// The active-employee checkbox is tracked by m_fDirtyActiveEmployee, which
						// HandleDirtyActiveEmployee sets.
						if (ctlOrganization1.Dirty || ctlNumber.Dirty || ctlSeniority1.Dirty || m_fDirtyActiveEmployee)
						{
							EmployeeOrg o = new EmployeeOrg();
							o.ActiveEmployee = chkActiveEmployee.Checked;
							o.DepartmentID = ctlOrganization1.DepartmentID;
							o.DivisionID = ctlOrganization1.DivisionID;
							// The organization control's NullableID manager is split into its ID
							// and IsNull columns.
							o.ManagerID = ctlOrganization1.ManagerID.ID;
							o.ManagerIDIsNull = ctlOrganization1.ManagerID.IsNull;
							o.SeniorityBegins = ctlSeniority1.SeniorityBegins;
							o.ShiftID = ctlOrganization1.ShiftID;
							o.LocationID = ctlOrganization1.LocationID;
							o.EmployeeNumber = ctlNumber.EmployeeNumber;
							o.Update(tr, m_iPersonID);
						}

						if (ctlTerminated1.Dirty)
						{
							EmployeeTermination t = new EmployeeTermination();
							t.Reason = ctlTerminated1.Reason;
							t.Rehire = ctlTerminated1.Rehire;
							t.Update(tr, m_iPersonID);
						}

						if (m_fDirtyNextReview)
						{
							EmployeeReviewInfo r = new EmployeeReviewInfo();
							r.NextPerformanceReview = dtpNextReview.Value;
							r.Update(tr, m_iPersonID);
						}

						if (ctlCompensation.Dirty)
						{
							EmployeePayStep e = new EmployeePayStep();
							e.Salaried = ctlCompensation.Salaried;
							e.OTPayMultiplier = ctlCompensation.OTPayMultiplier;
							e.HolidayPayMultiplier = ctlCompensation.HolidayPayMultiplier;
							e.WeekendPayMultiplier = ctlCompensation.WeekendPayMultiplier;
							e.OTBasis = ctlCompensation.OTBasis;
							e.FilingStatusID = ctlCompensation.FilingStatusID;
							e.FITExemptions = ctlCompensation.FITExemptions;
							e.DirectDeposit = ctlCompensation.DirectDeposit;
							e.FirstPayrollPayment = ctlCompensation.FirstPayrollPayment;
							e.Update(tr, m_iPersonID);
							// The compensation control's own save runs right after the pay step
							// update, in the same transaction.
							ctlCompensation.Save(tr);
						}
					}

					if (x != null)
					{
						if (ctlPersonal1.Dirty || ctlLicense1.Dirty ||
							ctlImmigration1.Dirty || ctlMilitary1.Dirty)
						{
							x.Children = this.ctlPersonal1.Children;
							x.CommercialDriverLicense = this.ctlLicense1.CDL;
							x.CountryOfCitizenship = this.ctlImmigration1.Country;
							x.Dependents = this.ctlPersonal1.Dependants;
							x.Disabled = this.ctlPersonal1.Disabled;
							// Each nullable date is copied together with its IsNull flag, even
							// when the flag is set.
							x.DOBIsNull = this.ctlPersonal1.DOBIsNull;
							x.DOB = this.ctlPersonal1.DOB;
							x.DriverLicense = this.ctlLicense1.LicenseNumber;
							x.DriverLicenseExpiresIsNull = this.ctlLicense1.LicenseExpiresIsNull;
							x.DriverLicenseExpires = this.ctlLicense1.LicenseExpires;
							x.DriverLicenseState = this.ctlLicense1.State;
							x.I9StatusID = this.ctlImmigration1.I9StatusID;
							x.InsuranceExpires = this.ctlLicense1.InsuranceExpires;
							x.InsuranceExpiresIsNull = this.ctlLicense1.InsuranceExpiresIsNull;
							x.MaritalStatusID = this.ctlPersonal1.MaritalStatusID;
							x.MilitaryServiceMask = this.ctlMilitary1.MilitaryMask;
							x.Passport = this.ctlImmigration1.Passport;
							x.PassportExpires = this.ctlImmigration1.PassportExpires;
							x.PassportExpiresIsNull = this.ctlImmigration1.PassportExpiresIsNull;
							x.RaceID = this.ctlPersonal1.RaceID;
							x.RenewI9Status = this.ctlImmigration1.RenewI9Status;
							x.RenewI9StatusIsNull = this.ctlImmigration1.RenewI9StatusIsNull;
							x.Smoker = this.ctlPersonal1.Smoker;
							x.Spouse = this.ctlPersonal1.Spouse;
							x.SSN = this.ctlPersonal1.SSN;
							x.Visa = this.ctlImmigration1.Visa;
							x.VisaExpires = this.ctlImmigration1.VisaExpires;
							x.VisaExpiresIsNull = this.ctlImmigration1.VisaExpiresIsNull;
							// This object takes the person ID as a property, unlike the other
							// updates, which receive it as an argument.
							x.PersonID = m_iPersonID;
							x.Update(tr);
						}
					}

					// Person
					if (ctlWorkAddress1.Dirty || ctlName1.Dirty ||
						ctlImportantContact1.Dirty || ctlImportantPhone1.Dirty ||
						ctlCustom.DirtyNote || m_fDirtyGender)
					{
						p.HomeOfficePhone = this.ctlImportantPhone1.HomeOfficePhone;
						p.MobilePhone = this.ctlImportantPhone1.MobilePhone;
						p.Pager = this.ctlImportantPhone1.Pager;
						p.TollFreePhone = this.ctlImportantPhone1.TollFreePhone;
						p.WorkFax = this.ctlImportantPhone1.WorkFax;
						p.Extension = this.ctlImportantContact1.Extension;
						p.FirstName = this.ctlName1.First;
						p.LastName = this.ctlName1.Last;
						p.Male = this.ctlSelectGender1.Male;
						p.MiddleName = this.ctlName1.Middle;
						p.Note = this.ctlCustom.Note;
						p.Suffix = this.ctlName1.Suffix;
						p.Credentials = this.ctlName1.Credentials;
						p.Title = this.ctlName1.Title;
						p.WorkAddress = this.ctlWorkAddress1.WorkAddress;
						p.WorkAddress2 = this.ctlWorkAddress1.WorkAddress2;
						p.WorkCity = this.ctlWorkAddress1.WorkCity;
						p.WorkCountry = this.ctlWorkAddress1.WorkCountry;
						p.WorkEmail = this.ctlImportantContact1.WorkEmail;
						p.WorkPhone = this.ctlImportantContact1.WorkPhone;
						p.WorkPhoneNote = this.ctlImportantContact1.WorkPhoneNote;
						p.WorkState = this.ctlWorkAddress1.WorkState;
						p.WorkZip = this.ctlWorkAddress1.WorkZip;
						
						p.Update(tr, m_iPersonID);
					}

					// security account control saves itself
					if (ctlSecurityAccount1.Dirty)
					{
						ctlSecurityAccount1.Save(tr, m_iPersonID);
					}

					if (ctlCOBRA.Dirty)
					{
						ctlCOBRA.Save(tr);
					}

					if (ctlCustom.Dirty)
					{
						ctlCustom.Save(tr);
					}

					if (ctlEmployers1.Dirty)
					{
						ctlEmployers1.Save(tr);
					}

					if (ctlExitChecklist.Dirty)
					{
						ctlExitChecklist.Save(tr);
					}

					if (ctlStatusHistory1.Dirty)
					{
						ctlStatusHistory1.Save(tr);
					}

					if (ctlPositions2.Dirty)
					{
						ctlPositions2.Save(tr);
					}

					if (ctlTests.Dirty)
					{
						ctlTests.Save(tr);
					}

					if (ctlTraining.Dirty)
					{
						ctlTraining.Save(tr);
					}

					if (ctlEducation.Dirty)
					{
						ctlEducation.Save(tr);
					}

					if (ctlContinuing.Dirty)
					{
						ctlContinuing.Save(tr);
					}

					if (ctlReviews.Dirty)
					{
						ctlReviews.Save(tr);
					}

					if (ctlCertifications.Dirty)
					{
						ctlCertifications.Save(tr);
					}

					if (ctlUnions.Dirty)
					{
						ctlUnions.Save(tr);
					}

					if (ctlTimeCard.Dirty)
					{
						ctlTimeCard.Save(tr);
					}

					if (ctlSucceeding.Dirty)
					{
						ctlSucceeding.Save(tr);
					}

					if (ctlSuccessors.Dirty)
					{
						ctlSuccessors.Save(tr);
					}

					if (ctlSkills.Dirty)
					{
						ctlSkills.Save(tr);
					}
					
					// Commit comes before any AcceptChanges call. If Commit throws, the catch
					// rolls back and the grid controls keep their pending changes for a retry. The
					// second pass tests Dirty again because the Save(tr) calls leave it set.
					tr.Commit();
					if (ctlEmployers1.Dirty)
					{
						ctlEmployers1.AcceptChanges();
					}

					if (ctlExitChecklist.Dirty)
					{
						ctlExitChecklist.AcceptChanges();
					}

					if (ctlStatusHistory1.Dirty)
					{
						ctlStatusHistory1.AcceptChanges();
					}

					if (ctlPositions2.Dirty)
					{
						ctlPositions2.AcceptChanges();
					}

					if (ctlTests.Dirty)
					{
						ctlTests.AcceptChanges();
					}

					if (ctlTraining.Dirty)
					{
						ctlTraining.AcceptChanges();
					}

					if (ctlEducation.Dirty)
					{
						ctlEducation.AcceptChanges();
					}

					if (ctlContinuing.Dirty)
					{
						ctlContinuing.AcceptChanges();
					}

					if (ctlReviews.Dirty)
					{
						ctlReviews.AcceptChanges();
					}

					if (ctlCertifications.Dirty)
					{
						ctlCertifications.AcceptChanges();
					}

					if (ctlUnions.Dirty)
					{
						ctlUnions.AcceptChanges();
					}

					if (ctlTimeCard.Dirty)
					{
						ctlTimeCard.AcceptChanges();
					}

					if (ctlSucceeding.Dirty)
					{
						ctlSucceeding.AcceptChanges();
					}

					if (ctlSuccessors.Dirty)
					{
						ctlSuccessors.AcceptChanges();
					}

					if (ctlSkills.Dirty)
					{
						ctlSkills.AcceptChanges();
					}
				}
				catch
				{
					// Rollback has its own try, so a failing rollback does not replace the
					// original exception. The bare throw then rethrows that exception with its
					// stack intact.
					try
					{
						tr.Rollback();
					}
					catch {}
					throw;
				}

				// Runs after commit while the connection is still open. It must run before the
				// dirty flags below are cleared, because those flags decide whether the explorer
				// entry is refreshed.
				if (this.ctlName1.Dirty || this.ctlOrganization1.Dirty || m_fDirtyActiveEmployee)
				{
					// assuming we have rights to view People
					m_oPeopleExplorer.Update(m_oGlobal.Connection, m_iPersonID,
					People.GetListAs(this.ctlName1.First, this.ctlName1.Middle, this.ctlName1.Last, this.ctlName1.Suffix),
					ctlOrganization1.DepartmentID, ctlOrganization1.LocationID);
				}

				// The window title and the cached list name are rebuilt from the saved name.
				this.Text = GetFullName();
				m_tListAs = GetListAs();

				// accept changes
				ctlCompensation.Dirty = false;
				ctlSecurityAccount1.Dirty = false;
				ctlCustom.Dirty = false;
				ctlWorkAddress1.Dirty = false;
				ctlName1.Dirty = false;
				ctlHomeContact1.Dirty = false;
				ctlHomeAddress1.Dirty = false;
				ctlOrganization1.Dirty = false;
				ctlApplication1.Dirty = false;
				ctlApplicationDates1.Dirty = false;
				ctlPersonal1.Dirty = false;
				ctlLicense1.Dirty = false;
				ctlImmigration1.Dirty = false;
				ctlMilitary1.Dirty = false;
				ctlImportantContact1.Dirty = false;
				ctlImportantPhone1.Dirty = false;
				ctlSeniority1.Dirty = false;
				ctlCOBRA.Dirty = false;
				ctlNumber.Dirty = false;
				ctlExitChecklist.Dirty = false;

				m_fDirtyNextReview = false;
				m_fDirtyActiveEmployee = false;

				ctlCustom.DirtyNote = false;
				m_fDirtyGender = false;

				// Disabling Save marks the form clean for IsClean and for the dirty handlers' next
				// change.
				this.btnSave.Enabled = false;

				// Reloads the org row so the status control shows the stored status and hire date
				// after the save.
				ApexBOs.EmployeeOrgSelect freshOrg = Employees.SelectOrg(m_oGlobal.Connection, m_iPersonID);
				ctlEmploymentStatus1.Requery(freshOrg.Status, freshOrg.Hired);
			}
			finally
			{
				// Closing in finally restores the closed state that the next Save's Open call
				// needs, whether or not the save succeeded.
				m_oGlobal.Connection.Close();
			}

			// SAVE!  This causes refreshes of specific rows.
			m_oGridLock.RequeryRowInGrid(m_iPersonID);			
		}

		/// <summary>
		/// Hides the form while the confirmation, owned by the form's Owner, is shown. If the user
		/// declines or DeleteAndRefresh returns false, the form is shown again unchanged.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			string tFullName = People.GetFullName(this.ctlName1.First, this.ctlName1.Middle, this.ctlName1.Last, this.ctlName1.Suffix);

			this.Visible = false;

			// Short-circuiting means DeleteAndRefresh runs only after the user confirms.
			if (StandardMsgs.ConfirmDelete(this.Owner, tFullName) && m_oPeopleExplorer.DeleteAndRefresh(m_iPersonID))
			{
				// Save is disabled before Close, so btnSave.Enabled, the form's dirty indicator,
				// reads false while closing.
				this.btnSave.Enabled = false;

				Close();
				StandardMsgs.Inform("Deleted " + tFullName, "Deleted Person");
			}
			else
			{
				this.Visible = true;
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Returns true when seniority is clean, or when the user answers Yes and Save clears the
		/// flag. Any other answer leaves ctlSeniority1.Dirty set and returns false. Answering Yes
		/// saves every dirty section, not just seniority.
		/// </summary>
		private bool CleanSeniority()
		{
			if (ctlSeniority1.Dirty)
			{
				DialogResult result = StandardMsgs.Ask(this, "You must save the seniority change before opening paid leave accrual. Do you want to save your changes now?", "Save Changes?");

				if (result == DialogResult.Yes)
				{
					Save();
				}
			}
			return ctlSeniority1.Dirty == false;
		}
		#endregion
	}
}
