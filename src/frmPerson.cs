/*
 * Shows and edits one person's record, chosen by ID, in an MDI child form made of many tabbed
 * child controls. Show stores the shared Global object, sync and lock helpers and the person ID,
 * initializes every child control with the connection, then calls Requery to load data and picks
 * the starting tab. Requery checks the current user's permission on work contact, home contact and
 * custom fields, loads the person's name and role mask, and loads employee data only when the role
 * mask has the Employee bit. It then reloads each visible child control with the person ID and
 * clears the ID of each hidden one. Show must run before any other member that reads m_oGlobal or
 * m_iPersonID.
 */
namespace InstantHR
{
	using System;
	using InstantHR;
	using ActiveReports;
	using ApexBaseClasses;
	using ApexBaseCtls;
	using ApexReports;
	using ApexSelectBoxes;
	using ApexPeopleCtls;
	using ApexBenefits;
	using ApexBOs;

	using ApexSecurity;
	using ApexRecruitmentCtls;
	using ApexEmployeeCtls;
	using ApexCompanyCtls;
	using ApexWizards;
	using ApexLeaveCtls;
	using ApexLedgerCtls;
	using ApexActivitiesCtls;
	using ctlEmployeeCtls;
	using ApexHRClasses;
	using System.Data.SqlClient;
	using System.Windows.Forms;
	using System.IO.Ports;
	using System.Web;
	
	public partial class frmPerson : System.Windows.Forms.Form
	{
		private ApexPeopleCtls.ctlName ctlName1;
		private System.Windows.Forms.TabControl tabControl1;
		private ApexPeopleCtls.ctlLicense ctlLicense1;
		private ApexPeopleCtls.ctlMilitary ctlMilitary1;
		/// <summary>
		/// Benefit sync handed to the compensation control in Show.
		/// </summary>
		private ApexHRClasses.IBenefitSync m_oBenefitSync;
		private System.Windows.Forms.TabPage tpCareer;
		private System.Windows.Forms.TabPage tpPersonal;
		private System.Windows.Forms.TabPage tpBenefits;
		private System.Windows.Forms.TabPage tpReviews;
		private System.Windows.Forms.TabPage tpEducation;
		private System.Windows.Forms.TabPage tpCommunication;
		private System.Windows.Forms.TabPage tpTests;
		private System.Windows.Forms.TabPage tpExperience;
		private System.Windows.Forms.TabPage tpEquipment;
		private System.Windows.Forms.TabPage tpPreemployment;
		private System.Windows.Forms.TabPage tpApplicant;
		private System.Windows.Forms.TabPage tpGeneral;
		private System.Windows.Forms.TabPage tpPersonalContact;
		private System.Windows.Forms.TabPage tpOther;
		private System.Windows.Forms.TabPage tpSecurity;
		private ApexRecruitmentCtls.ctlApplicationDates ctlApplicationDates1;
		protected System.Windows.Forms.Label label1;
		/// <summary>
		/// Person being shown; set only by Show and passed to every child requery, so a form shows
		/// one person for its whole life.
		/// </summary>
		private int m_iPersonID;
		private bool m_fDirtyActiveEmployee;
		private ApexPeopleCtls.ctlImportantContact ctlImportantContact1;
		private System.Windows.Forms.Panel pnlApplicantStage;
		protected System.Windows.Forms.Label label9;
		private ApexEmployeeCtls.ctlEmploymentStatus ctlEmploymentStatus1;
		private ApexPeopleCtls.ctlWorkAddress ctlWorkAddress1;
		/// <summary>
		/// Filled by Requery from whichever lookup the work permission allows; its Employee bit
		/// decides whether employee and PersonX data load.
		/// </summary>
		private ApexBOs.PersonRoleEnum m_iRoleMask;
		/// <summary>
		/// Copied from the user's settings on each Requery.
		/// </summary>
		private bool m_fShowAdvanced;
		private bool m_fDirtyNextReview;
		private ApexSelectBoxes.ctlSelectApplicantStage ctlSelectApplicantStage1;
		private System.Windows.Forms.TabPage tpCobra;
		private ApexPeopleCtls.ctlImportantPhone ctlImportantPhone1;
		private ApexEmployeeCtls.ctlSeniority ctlSeniority1;
		private IPeopleExplorer m_oPeopleExplorer;
		private ApexPeopleCtls.ctlImmigration ctlImmigration1;
		private ApexSelectBoxes.ctlSelectGender ctlSelectGender1;
		private ApexEmployeeCtls.ctlEmergencyContacts ctlEmergencyContacts1;
		public bool m_fDirtyGender = false;
		private ApexPeopleCtls.ctlOrganization ctlOrganization1;
		private ApexPeopleCtls.ctlPersonal ctlPersonal1;
		private ApexRecruitmentCtls.ctlApplication ctlApplication1;
		private System.Windows.Forms.TabPage tpEmployers;
		private System.Windows.Forms.TabPage tpTimecards;
		private System.Windows.Forms.TabPage tpLeave;
		private ApexEmployeeCtls.ctlStatusHistory ctlStatusHistory1;
		private ApexPeopleCtls.ctlPersonTraining ctlTraining;
		private ApexPeopleCtls.ctlPersonTest ctlTests;
		private ApexPeopleCtls.ctlPersonEducation ctlEducation;
		private ApexEmployeeCtls.ctlEmployeeReview ctlReviews;
		private ApexBaseCtls.ctlAxDateTimePicker dtpNextReview;
		private ApexPeopleCtls.ctlPersonCertification ctlCertifications;
		private ApexPeopleCtls.ctlPersonUnion ctlUnions;
		private ApexEmployeeCtls.ctlEmployeeCommunications ctlCommunications;
		private ApexEmployeeCtls.ctlEmployeeTime ctlTimeCard;
		private System.Windows.Forms.TabPage tpSuccessors;
		private ApexEmployeeCtls.ctlEmployeeSuccessor1 ctlSuccessors;
		private ApexEmployeeCtls.ctlEmployeeSuccessor ctlSucceeding;
		private ApexSelectBoxes.ctlSelectDateRange ctlTimecardFilter;
		private ApexCompanyCtls.ctlEmployeeEquipment ctlEquipment;
		private ApexEmployeeCtls.ctlEmployeChecklistExit ctlExitChecklist;
		private ApexPeopleCtls.ctlPersonSkill ctlSkills;
		private ApexPeopleCtls.ctlPersonCustomField ctlCustom;
		private System.Windows.Forms.Label label13;
		private ApexLeaveCtls.ctlLeaveEmployee ctlLeaveEmployee1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Panel panel6;
		private System.Windows.Forms.Panel panel7;
		private System.Windows.Forms.Panel panel8;
		private System.Windows.Forms.Panel panel9;
		private System.Windows.Forms.Panel panel11;
		private System.Windows.Forms.Panel panel12;
		private System.Windows.Forms.Panel panel13;
		private System.Windows.Forms.Panel panel14;
		private System.Windows.Forms.Panel panel15;
		
		/// <summary>
		/// Set to the current time on each call to Show.
		/// </summary>
		public DateTime LastShown;		
		private ctlEmployeeCtls.ctlTerminated ctlTerminated1;
		private ctlEmployeeCtls.ctlEmployeePositions ctlPositions2;
		private System.Windows.Forms.Panel pnlPositions;
		private ApexPeopleCtls.ctlEmployers ctlEmployers1;
		private System.Windows.Forms.Panel panel16;
		private System.Windows.Forms.ImageList imageList1;
		private ApexSecurity.ctlSecurityAccount ctlSecurityAccount1;
		private ApexHRClasses.IGridLock m_oGridLock;
		private System.Windows.Forms.Button btnFolder;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnSave;
		private ApexEmployeeCtls.ctlEmployeeCOBRA ctlCOBRA;
		private ApexCompanyCtls.ctlEquipmentsXEmployee ctlEquipmentOut;
		private ApexEmployeeCtls.ctlEmployeePayroll ctlCompensation;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel17;
		private ApexPeopleCtls.ctlHomeAddress ctlHomeAddress1;
		private ApexPeopleCtls.ctlHomeContact ctlHomeContact1;
		private System.Windows.Forms.CheckBox chkActiveEmployee;
		/// <summary>
		/// List-as name of the person, filled by Requery and passed to OpenFolderPerson; it stays
		/// null until Requery has run.
		/// </summary>
		private string m_tListAs;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.PictureBox picCopyFolder;
		private ApexEmployeeCtls.ctlEmployeeNumber ctlNumber;
		private System.Windows.Forms.Label lblGender;
		private System.Windows.Forms.Label lblTimecardFilter;
		private ApexPeopleCtls.ctlPersonEducationContinuing ctlContinuing;
		private System.Windows.Forms.Label lblCommunication;
		private System.Windows.Forms.Panel pnlNoPermissionReview;
		private System.Windows.Forms.Label lblNoPermissionReview2;
		private System.Windows.Forms.Label lblNextReview;
		private System.Windows.Forms.Label lblCheckedOutEquipment;
		private System.Windows.Forms.Button btnPrintCommunications;
		private System.Windows.Forms.Button btnPrintCheckedOutEquipment;
		private System.Windows.Forms.Button btnPrintLeave;
		private System.Windows.Forms.Button btnPrintExitChecklists;
		private System.Windows.Forms.Panel panel10;
		private System.Windows.Forms.Button btnPrintTimecards;
		private System.Windows.Forms.Button btnPrintProfile;

		/// <summary>
		/// Callback supplied by the caller of Show.
		/// </summary>
		private IntPersonTabDelegate m_fnOpenPerson;
		/// <summary>
		/// Source of the connection, settings, syncs and help for every method here; it is null
		/// until Show assigns it, so calling Requery or btnFolder_Click first would throw a
		/// NullReferenceException.
		/// </summary>
		private ApexBOs.Global m_oGlobal;
		/// <summary>
		/// Container for components; disposed in Dispose only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmPerson()
		{
			InitializeComponent();
			// Mono lays the bottom-right buttons out against the scrolled area, and scales the
			// form when it is restored from maximized, which leaves them past its edge.
#pragma warning disable 618
			AutoScale = false;
#pragma warning restore 618
			// Scrolling is turned off for the same reason as AutoScale, so the buttons stay
			// anchored to the visible client area.
			AutoScroll = false;
		}

		/// <summary>
		/// Read-only; the value can change only through Show.
		/// </summary>
		public int PersonID
		{
			get
			{
				return m_iPersonID;
			}
		}
			
		/// <summary>
		/// Opens the person's folder by ID and list-as name; both come from Show and Requery, so
		/// this needs a completed load.
		/// </summary>
		private void btnFolder_Click(object sender, System.EventArgs e)
		{
			m_oGlobal.CompanySettings.OpenFolderPerson(m_iPersonID, m_tListAs);
		}


		/// <summary>
		/// Loads a person into the form. The order matters: the fields are assigned first because
		/// the Init calls and Requery read them, every control is initialized before Requery asks
		/// it for data, and the caller's tab is chosen last so it wins over the General tab picked
		/// earlier.
		/// </summary>
		public void Show(ApexBOs.Global global, int personID, Form mdiparent, IBenefitSync benefitSync, IPeopleExplorer PeopleExplorer,
							IGridLock gridLock, PersonTabEnum tab, IntPersonTabDelegate fnOpenPerson)
		{
			m_oBenefitSync = benefitSync;
			m_oGlobal = global;
			m_iPersonID = personID;
			m_oPeopleExplorer = PeopleExplorer;
			m_oGridLock = gridLock;
			m_fnOpenPerson = fnOpenPerson;
			LastShown = System.DateTime.Now;
			// Default tab during loading; GotoTab at the end replaces it.
			tabControl1.SelectedTab = tpGeneral;
			// These controls receive the connection closed; the ones inside the try block below
			// receive it open.
			ctlStatusHistory1.Init(m_oGlobal.Connection);
			ctlPositions2.Init(m_oGlobal.Connection, m_oGlobal.Syncs.PositionsSync, m_oGlobal.CompanySettings.Currency);
			ctlReviews.Init(m_oGlobal.Connection);
			ctlCustom.Init(m_oGlobal.Connection);
			ctlCOBRA.Init(m_oGlobal.Connection);
			ctlSecurityAccount1.Init(m_oGlobal.Connection, m_oGlobal.Help, m_oGlobal.UserSettings);
			ctlEquipment.Init(m_oGlobal.Connection, m_oGlobal.Syncs.EquipmentSync, m_oGlobal.CompanySettings.Currency);
			ctlEquipmentOut.Init(m_oGlobal.Connection, m_oGlobal.Syncs.EquipmentSync, m_oGlobal.CompanySettings.Currency);
			ctlEmployers1.Init(m_oGlobal.Connection);
			ctlEmergencyContacts1.Init(m_oGlobal.Connection);
			ctlExitChecklist.Init(m_oGlobal.Connection);
			ctlCommunications.Init(m_oGlobal.Connection);
			ctlTimeCard.Init(m_oGlobal.Connection);
			ctlSuccessors.Init(m_oGlobal.Connection, m_oGlobal.Syncs.StagesSync);
			ctlSucceeding.Init(m_oGlobal.Connection, m_oGlobal.Syncs.StagesSync);
			ctlSkills.Init(m_oGlobal.Connection);
			ctlEducation.Init(m_oGlobal.Connection);
			ctlContinuing.Init(m_oGlobal.Connection);
			ctlTests.Init(m_oGlobal.Connection, m_oGlobal.Syncs.TestSync);
			ctlTraining.Init(m_oGlobal.Connection, m_oGlobal.Syncs.TrainingSync);
			ctlUnions.Init(m_oGlobal.Connection, m_oGlobal.Syncs.UnionSync);
			ctlCertifications.Init(m_oGlobal.Connection, m_oGlobal.Syncs.CertificationSync);

			// Opened once for all InitWithOpenConnection calls; the finally block closes it even
			// if one of them throws, and the exception then leaves Show before Requery runs.
			m_oGlobal.Connection.Open();
			try
			{
				ctlPersonal1.InitWithOpenConnection(m_oGlobal.Connection);
				ctlLicense1.InitWithOpenConnection(m_oGlobal.Connection);
				ctlImmigration1.InitWithOpenConnection(m_oGlobal.Connection);
				ctlWorkAddress1.InitWithOpenConnection(m_oGlobal.Connection);
				ctlName1.InitWithOpenConnection(m_oGlobal.Connection);
				ctlHomeAddress1.InitWithOpenConnection(m_oGlobal.Connection);
				// The delegates let the leave control read the seniority date and full name from
				// this form whenever it needs them, so it sees the values current at that time
				// instead of a copy taken here.
				ctlLeaveEmployee1.InitWithOpenConnection(m_oGlobal, new ReturnDateTimeDelegate(this.GetSeniority), new ReturnBoolDelegate(this.CleanSeniority), new ReturnStringDelegate(this.GetFullName));					
				ctlCompensation.InitWithOpenConnection(m_oGlobal.Connection, m_oGlobal.Help, m_oBenefitSync, m_oGlobal.CompanySettings.Currency,
									new ReturnStringDelegate(this.GetFullName));
			}
			finally
			{
				m_oGlobal.Connection.Close();
			}

			// Save starts disabled for a freshly loaded record.
			btnSave.Enabled = false;
			// Requery opens and closes the connection itself, so it must come after the finally
			// block above has closed it.
			Requery();
			MdiParent = mdiparent;
			AddOrRemoveTabPage(false, tpApplicant);
			// Replaces the General tab chosen at the start of Show.
			GotoTab(tab);
			WindowOrder.ShowInFront(this);
		}
		
		/// <summary>
		/// Maps a tab enum to its page. Contact and PersonalContact both select tpPersonalContact,
		/// and any value not listed, such as a new enum member, falls back to the General tab.
		/// </summary>
		public void GotoTab(PersonTabEnum tab)
		{
			switch (tab)
			{
				case PersonTabEnum.Benefits:
					tabControl1.SelectedTab = tpBenefits;
					break;
					
				case PersonTabEnum.Successor:
					tabControl1.SelectedTab = tpSuccessors;
					break;
					
				case PersonTabEnum.Personal:
					tabControl1.SelectedTab = tpPersonal;
					break;
					
				case PersonTabEnum.Career:
					tabControl1.SelectedTab = tpCareer;
					break;
					
				case PersonTabEnum.Leave:
					tabControl1.SelectedTab = tpLeave;
					break;
					
				case PersonTabEnum.Contact:
					tabControl1.SelectedTab = tpPersonalContact;
					break;
					
				case PersonTabEnum.General:
					tabControl1.SelectedTab = tpGeneral;
					break;
					
				case PersonTabEnum.Timecards:
					tabControl1.SelectedTab = tpTimecards;
					break;
					
				case PersonTabEnum.COBRA:
					tabControl1.SelectedTab = tpCobra;
					break;
					
				case PersonTabEnum.Equipment:
					tabControl1.SelectedTab = tpEquipment;
					break;
					
				case PersonTabEnum.Communication:
					tabControl1.SelectedTab = tpCommunication;
					break;
					
				case PersonTabEnum.Reviews:
					tabControl1.SelectedTab = tpReviews;
					break;
					
				case PersonTabEnum.Employers:
					tabControl1.SelectedTab = tpEmployers;
					break;
					
				case PersonTabEnum.Education:
					tabControl1.SelectedTab = tpEducation;
					break;
					
				case PersonTabEnum.TestsAndTraining:
					tabControl1.SelectedTab = tpTests;
					break;
					
				case PersonTabEnum.Security:
					tabControl1.SelectedTab = tpSecurity;
					break;
					
				case PersonTabEnum.PersonalContact:
					tabControl1.SelectedTab = tpPersonalContact;
					break;
					
				case PersonTabEnum.Experience:
					tabControl1.SelectedTab = tpExperience;
					break;
					
				case PersonTabEnum.Other:
					tabControl1.SelectedTab = tpOther;
					break;
					
				case PersonTabEnum.Preemployment:
					tabControl1.SelectedTab = tpPreemployment;
					break;
					
				default:
					tabControl1.SelectedTab = tpGeneral;
					break;
			}
		}
						
		/// <summary>
		/// Reloads the whole form from the database. The first part runs with the connection open
		/// and closed in finally; it throws FriendlyException when the person is gone, and the
		/// exception then ends Requery before any control below is changed. The second part sets
		/// permissions and values on the controls and requeries each child control.
		/// </summary>
		public void Requery()
		{					
			// Both flags are decided from the role mask; fDoPersonX is always equal to
			// fDoEmployee.
			bool fDoEmployee, fDoPersonX;
			ApexBOs.PersonSelect oPerson = null;
			EmployeeObjects oEmployee = null;
			PersonXObjects oPersonX = null;
			ApexBOs.PersonHome oHome = null;
			// Permission levels for work contact, home contact and custom fields, all read for the
			// current user and this person.
			ReadWriteEnum iWork, iHome, iCustom;

			m_oGlobal.Connection.Open();
			try
			{
				// The work permission decides which lookup runs below and whether the work fields
				// are filled at all.
				iWork = ApexBOs.Permissions.GetPermissionOnAttributeForCurrentUser(m_oGlobal.Connection, ApexBOs.PermissionAttributeRWEnum.WorkContact, m_iPersonID);
				iCustom = ApexBOs.Permissions.GetPermissionOnAttributeForCurrentUser(m_oGlobal.Connection, ApexBOs.PermissionAttributeRWEnum.CustomFields, m_iPersonID);

				// Without work access only the list-as name, the caption name and the role mask
				// are read; oPerson stays null, so the work and name fields below are left
				// unfilled.
				if (iWork == ReadWriteEnum.None)
				{
					// Receives the name without roles appended, which becomes the form caption.
					string tNameWithoutRolesAppended = "";
					if (!ApexBOs.People.GetListAsFullNameRoleMask(m_oGlobal.Connection, m_iPersonID,
															ref m_tListAs, ref tNameWithoutRolesAppended, ref m_iRoleMask))
					{
						throw new FriendlyException("The person could not be found. He may have been deleted.");
					}
					this.Text = tNameWithoutRolesAppended;
				}
				else
				{
					// SelectWork returns null when no row matches, which is treated the same as a
					// failed lookup above.
					oPerson = ApexBOs.People.SelectWork(m_oGlobal.Connection, m_iPersonID);
					if (oPerson == null)
					{
						throw new FriendlyException("The person could not be found. He may have been deleted.");
					}
					this.Text = oPerson.FullName;
					m_tListAs = oPerson.ListAs;
					m_iRoleMask = oPerson.RoleMask;
				}
				iHome = ApexBOs.Permissions.GetPermissionOnAttributeForCurrentUser(m_oGlobal.Connection, ApexBOs.PermissionAttributeRWEnum.HomeContact, m_iPersonID);
				// Home data is read only with some home access; otherwise oHome stays null and the
				// home fields are left unfilled.
				if (iHome != ReadWriteEnum.None)
				{
					oHome = ApexBOs.People.SelectHome(m_oGlobal.Connection, m_iPersonID);
				}

				// Bit test on the role mask: a mask with the Employee bit set gives true and loads
				// both object sets; a mask without it gives false and neither is created.
				fDoEmployee = ((m_iRoleMask & PersonRoleEnum.Employee) != 0);
				fDoPersonX = fDoEmployee;
				if (fDoPersonX)
				{
					//fetch data for the PersonX controls
					oPersonX = new PersonXObjects(m_oGlobal.Connection, m_iPersonID);
				}
				if (fDoEmployee)
				{
					// fetch data for the Employee controls
					oEmployee = new EmployeeObjects(m_oGlobal.Connection, m_iPersonID);
				}
				// Visibility is set before values, and the Visible checks later in this method
				// depend on what these calls decide.
				ShowHideEmployeeControls(fDoEmployee);
				if (fDoEmployee)
				{
					SetEmployeeControls(oEmployee);
				}
				ShowHidePersonXControls(fDoPersonX);
				if (fDoPersonX)
				{
					SetPersonXControls(oPersonX);
				}			
			}
			finally
			{
				m_oGlobal.Connection.Close();
			}

			// From here on the connection has been closed by the finally block above.
			m_fShowAdvanced = m_oGlobal.UserSettings.ShowAdvancedLinksOnPeopleForm;
			ctlImportantPhone1.SetPermission(iWork);
			ctlImportantContact1.SetPermission(iWork);
			ctlWorkAddress1.SetPermission(iWork);
			ctlName1.SetPermission(iWork);

			ctlCustom.SetPermission(iWork, iCustom);

			ctlSelectGender1.SetPermission(iWork);
			// Enabled only when the Read bit is set, so a None permission disables the gender
			// label.
			lblGender.Enabled=((iWork & ReadWriteEnum.Read) != 0);

			// Null when the user has no work access, in which case the controls keep their current
			// values.
			if (oPerson != null)
			{
				ctlImportantPhone1.WorkFax = oPerson.WorkFax;
				ctlImportantPhone1.HomeOfficePhone = oPerson.HomeOfficePhone;
				ctlImportantPhone1.Pager = oPerson.Pager;
				ctlImportantPhone1.TollFreePhone = oPerson.TollFreePhone;
				ctlImportantContact1.WorkEmail = oPerson.WorkEmail;
				ctlImportantPhone1.MobilePhone = oPerson.MobilePhone;
				ctlImportantContact1.WorkPhone = oPerson.WorkPhone;
				ctlImportantContact1.Extension = oPerson.Extension;
				ctlImportantContact1.WorkPhoneNote = oPerson.WorkPhoneNote;
				ctlWorkAddress1.WorkAddress = oPerson.WorkAddress;
				ctlWorkAddress1.WorkAddress2 = oPerson.WorkAddress2;
				ctlWorkAddress1.WorkCity = oPerson.WorkCity;
				ctlWorkAddress1.WorkState = oPerson.WorkState;
				ctlWorkAddress1.WorkZip = oPerson.WorkZip;
				ctlWorkAddress1.WorkCountry = oPerson.WorkCountry;
				ctlName1.Title = oPerson.Title;
				ctlName1.First = oPerson.FirstName;
				ctlName1.Middle = oPerson.MiddleName;
				ctlName1.Last = oPerson.LastName;
				ctlName1.Suffix = oPerson.Suffix;
				ctlName1.Credentials = oPerson.Credentials;

				ctlCustom.Note = oPerson.Note;

				ctlSelectGender1.Male = oPerson.Male;

			}
			// Permission is applied even when oHome is null, so controls without access still get
			// locked down.
			ctlHomeContact1.SetPermission(iHome);
			ctlHomeAddress1.SetPermission(iHome);
			if (oHome != null)
			{
				ctlHomeContact1.Email = oHome.HomeEmail;
				ctlHomeContact1.HomePhone = oHome.HomePhone;
				ctlHomeContact1.HomeFax = oHome.HomeFax;
				ctlHomeAddress1.HomeAddress = oHome.HomeAddress;
				ctlHomeAddress1.HomeAddress2 = oHome.HomeAddress2;
				ctlHomeAddress1.HomeCity = oHome.HomeCity;
				ctlHomeAddress1.HomeState = oHome.HomeState;
				ctlHomeAddress1.HomeZip = oHome.HomeZip;
				ctlHomeAddress1.HomeCountry = oHome.HomeCountry;
			}
			// Runs before the Visible checks below, which read each control's Visible.
			LastlyRefreshLinkVisibility();
			// Every child control follows one pattern: a visible one is requeried for this person,
			// a hidden one gets its ID set to null so it carries no person's key.
			if (ctlExitChecklist.Visible)
			{
				ctlExitChecklist.Requery(m_iPersonID);
			}
			else
			{
				ctlExitChecklist.EmployeeID.IsNull = true;
			}

			if (ctlLeaveEmployee1.Visible)
			{
				// The leave control also gets the seniority start as it stands in ctlSeniority1 at
				// this point.
				ctlLeaveEmployee1.Requery(m_iPersonID, ctlSeniority1.SeniorityBegins);
			}
			else
			{
				ctlLeaveEmployee1.EmployeeID.IsNull = true;
			}

			if (ctlReviews.Visible)
			{
				ctlReviews.Requery(m_iPersonID);
			}
			else
			{
				ctlReviews.EmployeeID.IsNull = true;
			}

			if (ctlCommunications.Visible)
			{
				ctlCommunications.Requery(m_iPersonID);
			}
			else
			{
				ctlCommunications.EmployeeID.IsNull = true;
			}

			if (ctlCompensation.Visible)
			{
				ctlCompensation.Requery(m_iPersonID);
			}
			else
			{
				ctlCompensation.EmployeeID.IsNull = true;
			}

			if (ctlTimeCard.Visible)
			{
				// The time card goes through RequeryTimeCard rather than a direct Requery call.
				RequeryTimeCard();
			}
			else
			{
				ctlTimeCard.EmployeeID.IsNull = true;
			}
			if (ctlTraining.Visible)
			{
				ctlTraining.Requery(m_iPersonID);
			}
			else
			{
				ctlTraining.PersonID.IsNull = true;
			}

			if (ctlTests.Visible)
			{
				ctlTests.Requery(m_iPersonID);
			}
			else
			{
				ctlTests.PersonID.IsNull = true;
			}

			if (ctlPositions2.Visible)
			{
				ctlPositions2.Requery(m_iPersonID);
			}
			else
			{
				ctlPositions2.EmployeeID.IsNull = true;
			}

			if (ctlStatusHistory1.Visible)
			{
				ctlStatusHistory1.Requery(m_iPersonID);
			}
			else
			{
				ctlStatusHistory1.EmployeeID.IsNull = true;
			}

			if (ctlEmployers1.Visible)
			{
				ctlEmployers1.Requery(m_iPersonID);
			}
			else
			{
				ctlEmployers1.PersonID.IsNull = true;
			}

			if (ctlEmergencyContacts1.Visible)
			{
				ctlEmergencyContacts1.Requery(m_iPersonID);
			}
			else
			{
				ctlEmergencyContacts1.EmployeeID.IsNull = true;
			}


			if (ctlCertifications.Visible)
			{
				ctlCertifications.Requery(m_iPersonID);
			}
			else
			{
				ctlCertifications.PersonID.IsNull = true;
			}

			if (ctlEducation.Visible)
			{
				ctlEducation.Requery(m_iPersonID);
			}
			else
			{
				ctlEducation.PersonID.IsNull = true;
			}

			if (ctlContinuing.Visible)
			{
				ctlContinuing.Requery(m_iPersonID);
			}
			else
			{
				ctlContinuing.PersonID.IsNull = true;
			}

			if (ctlCustom.Visible)
			{
				ctlCustom.Requery(m_iPersonID);
			}
			else
			{
				ctlCustom.PersonID.IsNull = true;
			}

			if (ctlSuccessors.Visible)
			{
				ctlSuccessors.Requery(m_iPersonID);
			}
			else
			{
				// This control keys on SuccessorID, while ctlSucceeding below keys on EmployeeID.
				ctlSuccessors.SuccessorID.IsNull = true;
			}

			if (ctlSucceeding.Visible)
			{
				ctlSucceeding.Requery(m_iPersonID);
			}
			else
			{
				ctlSucceeding.EmployeeID.IsNull = true;
			}

			if (ctlEquipmentOut.Visible)
			{
				// This control is filtered by availability instead of by person, with the employee
				// ID assigned after the requery.
				ctlEquipmentOut.Requery(EquipmentAvailabilityEnum.OutOnly);
				ctlEquipmentOut.EmployeeID.ID = m_iPersonID;
			}
			else
			{
				ctlEquipmentOut.EmployeeID.IsNull = true;
			}

			if (ctlEquipment.Visible)
			{
				ctlEquipment.Requery(m_iPersonID);
			}
			else
			{
				ctlEquipment.EmployeeID.IsNull = true;
			}

			if (ctlSkills.Visible)
			{
				ctlSkills.Requery(m_iPersonID);
			}
			else
			{
				ctlSkills.PersonID.IsNull = true;
			}
			
			if (ctlUnions.Visible)
			{
				ctlUnions.Requery(m_iPersonID);
			}
			else
			{
				ctlUnions.PersonID.IsNull = true;
			}

			if (ctlCOBRA.Visible)
			{
				ctlCOBRA.Requery(m_iPersonID);
			}
			else
			{
				ctlCOBRA.EmployeeID.IsNull = true;
			}
		}
		/// <summary>
		/// Returns the form caption when the name control is disabled; otherwise it builds the name
		/// from the name fields as they now stand, so unsaved edits show up in the leave and
		/// compensation controls that call it through a delegate.
		/// </summary>
		private string GetFullName()
		{
			if (!ctlName1.Enabled)
			{
				return this.Text;
			}
			return ApexBOs.People.GetFullName(ctlName1.First, ctlName1.Middle, ctlName1.Last, ctlName1.Suffix);
		}
		private string GetListAs()
		{
			return ApexBOs.People.GetListAs(ctlName1.First, ctlName1.Middle, ctlName1.Last, ctlName1.Suffix);
		}
		
		/// <summary>
		/// Handed to the leave control in Show, so it reads the seniority date from ctlSeniority1
		/// each time it is called.
		/// </summary>
		private DateTime GetSeniority()
		{
			return ctlSeniority1.SeniorityBegins;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit dispose, while base.Dispose runs in both
			// cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
    
	}
}
