/*
 * A Windows Forms form that builds a main menu and toolbar and holds the shared SQL connection and
 * the user and company settings objects, exposing them through read-only properties. Menu and
 * toolbar fields are filled in by InitializeComponent. The constructor then copies several of
 * those menus into other menus so the same commands appear in more than one place. Requests to
 * find a person go through one lazily created search form, which is reused on later requests and
 * given a new callback each time. The people, leave and benefits grid forms are also held in
 * fields, one instance each, created along with this form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBenefits;
using ApexBOs;
using ApexCompanyCtls;
using ApexHRClasses;
using ApexLeaveCtls;
using ApexPeopleCtls;
using ApexRecruitmentCtls;
using ApexReports;
using ApexSecurity;
using ApexLedgerCtls;

namespace InstantHR
{
	/// <summary>
	/// Summary description for frmMain.
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// The menu and toolbar fields from here on must be non-null by the time
		/// InitializeComponent returns, because the constructor reads several of them (mnuImport,
		/// mnuCompanyChoices, mnuLeaveReports, mnuFMLAReports, mnuBenefitReports, mnuReports,
		/// mnuEmployees, mnuLeave, mnuBenefits) straight after that call.
		/// </summary>
		private System.Windows.Forms.MainMenu mnuMain;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem menuItem9;
        private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem21;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton tbAddEmployee;
		private System.Windows.Forms.ToolBarButton tbOpenTasks;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ToolBarButton tbFindPerson;
		private System.Windows.Forms.MenuItem menuItem28;
		private System.Windows.Forms.MenuItem menuItem65;
        private System.Windows.Forms.MenuItem menuItem66;
        private System.Windows.Forms.MenuItem menuItem67;
		private System.Windows.Forms.MenuItem menuItem77;
        private System.Windows.Forms.MenuItem menuItem92;
		private System.Windows.Forms.MenuItem menuItem119;
		private System.Windows.Forms.MenuItem menuItem133;
		private System.Windows.Forms.ToolBarButton tbCopyHRFolderPath;
		private System.Windows.Forms.MenuItem menuItem160;
		private System.Windows.Forms.MenuItem menuItem161;
		private System.Windows.Forms.MenuItem menuItem162;
		private System.Windows.Forms.MenuItem menuItem163;
		private System.Windows.Forms.MenuItem menuItem164;
		private System.Windows.Forms.MenuItem menuItem210;
		private System.Windows.Forms.MenuItem menuItem218;
		private System.Windows.Forms.MenuItem menuItem222;
		private System.Windows.Forms.MenuItem menuItem209;
		private System.Windows.Forms.MenuItem menuItem226;
		private System.Windows.Forms.MenuItem menuItem227;
		private System.Windows.Forms.MenuItem menuItem177;
		private System.Windows.Forms.MenuItem menuItem228;
		private System.Windows.Forms.MenuItem menuItem230;
		private System.Windows.Forms.MenuItem menuItem231;
		private System.Windows.Forms.MenuItem menuItem260;
		private System.Windows.Forms.MenuItem menuItem288;
		private System.Windows.Forms.MenuItem menuItem289;
		private System.Windows.Forms.MenuItem menuItem295;
		private System.Windows.Forms.MenuItem menuItem299;
		private System.Windows.Forms.MenuItem menuItem302;
		private System.Windows.Forms.MenuItem menuItem307;
		private System.Windows.Forms.MenuItem menuItem313;
		private System.Windows.Forms.MenuItem menuItem314;
		private System.Windows.Forms.MenuItem menuItem356;
	    private MenuItem menuItem229;
	    private MenuItem menuItem435;
	    private MenuItem menuItem134;
	    private MenuItem menuItem147;
	    private MenuItem menuItem148;
	    private MenuItem menuItem151;
	    private MenuItem menuItem152;
	    private MenuItem menuItem153;
	    private MenuItem menuItem154;
	    private MenuItem menuItem175;
	    private MenuItem menuItem185;
	    private MenuItem menuItem192;
	    private MenuItem menuItem194;
	    private MenuItem menuItem217;
	    private MenuItem menuItem240;
	    private MenuItem menuItem241;
	    private MenuItem menuItem78;
	    private MenuItem menuItem79;
	    private MenuItem menuItem166;
	    private MenuItem menuItem167;
	    private MenuItem menuItem24;
	    private MenuItem menuItem50;
	    private MenuItem menuItem51;
	    private MenuItem menuItem52;
	    private MenuItem menuItem49;
	    private MenuItem menuItem75;
	    private MenuItem menuItem139;
	    private MenuItem menuItem141;
	    private MenuItem menuItem140;
	    private MenuItem menuItem237;
		private MenuItem menuItem251;
		private MenuItem menuItem252;
		private MenuItem menuItem253;
		private MenuItem menuItem258;
		private MenuItem menuItem259;
		private ToolBarButton tbMailMerge;
		private ToolBarButton tbEnterTardiness;
		private ToolBarButton tbOpenHRFolder;
		private MenuItem menuItem265;
		private MenuItem menuItem276;
		private MenuItem menuItem278;
		private MenuItem menuItem284;
		private MenuItem menuItem285;
		private MenuItem menuItem291;
		private MenuItem menuItem293;
		private MenuItem menuItem73;
		private MenuItem menuItem315;
		private MenuItem menuItem324;
		private MenuItem menuItem327;
		private MenuItem menuItem189;
		private MenuItem menuItem199;
		private MenuItem menuItem329;
		private MenuItem menuItem330;
		private MenuItem menuItem332;
		private MenuItem menuItem333;
		private MenuItem menuItem334;
		private MenuItem menuItem170;
		private MenuItem menuItem282;
		private MenuItem menuItem283;
		private MenuItem menuItem171;
		private MenuItem menuItem343;
		private MenuItem menuItem346;
		private MenuItem menuItem342;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private MenuItem mnuLeaveTypes;
		private MenuItem mnuLeavePlans;
		private MenuItem mnuEmployeesAdd;
		
		/// <summary>
		/// The connection object is created unopened with the form. This same instance is returned
		/// by the Connection property and passed to the find-person form, so every holder sees the
		/// same connection state.
		/// </summary>
		private SqlConnection     m_oConnection                   = new SqlConnection();
		/// <summary>
		/// Only dereferenced here when the find-person form is first created, where its
		/// ShowAdvancedOptionsOnFindPersonForm flag is read. It must hold an object before that
		/// first request or the call throws a NullReferenceException.
		/// </summary>
		private UserSettings      m_oUserSettings;
		private CompanySettings   m_oCompanySettings;
		/// <summary>
		/// A null value means the search form has not been created yet. Once set,
		/// OpenFindPersonForm reuses this instance rather than building a new one.
		/// </summary>
		private frmPersonFind     m_oFindPersonForm               = null;
		private string            m_tDatabase;
		private MenuItem mnuRecruitingAddApplicant;
		private MenuItem menuItem35;
		private Splitter splitter1;
		private MenuItem mnuRecruitersAdd;
		private MenuItem mnuViewPeopleExplorer;
        private MenuItem mnuEmployeesFindPerson;
        private MenuItem mnuRecruitingFindPerson;
        private MenuItem menuItem30;
        private MenuItem mnuInjuriesFindPerson;
        private MenuItem menuItem47;
        private MenuItem menuItem84;
        private MenuItem menuItem85;
        private MenuItem menuItem31;
        private MenuItem menuItem125;
        private MenuItem menuItem127;
        private MenuItem menuItem43;
        private MenuItem menuItem57;
        private MenuItem menuItem58;
        private MenuItem menuItem82;
        private MenuItem menuItem131;
        private MenuItem menuItem157;
        private MenuItem menuItem159;
        private MenuItem menuItem169;
        private MenuItem menuItem4;
        private MenuItem menuItem193;
        private MenuItem menuItem213;
		private MenuItem menuItem64;
        private MenuItem menuItem97;
        private MenuItem menuItem112;
        /// <summary>
        /// Clone source. The constructor inserts a copy of this menu into mnuEmployees, just after
        /// the position given by mnuImport.Index.
        /// </summary>
        private MenuItem mnuCompanyChoicesCategories;
        private MenuItem mnuReportsRecruitmentPositions;
        private MenuItem mnuCompanyUnions;
        private MenuItem mnuCompanyTrainings;
        private MenuItem mnuCompanyCertifications;
        private MenuItem mnuCompanySkills;
        private MenuItem menuItem129;
        private MenuItem mnuEmployeeReviewRatingChoices;
        private MenuItem mnuEmployeeReviewTypes;
        private MenuItem mnuCompanyChoices;
        /// <summary>
        /// Target of two additions in the constructor: a copy of mnuCompanyChoices inserted after
        /// the mnuImport position, and a copy of mnuReports appended at the end.
        /// </summary>
        private MenuItem mnuEmployees;
        private MenuItem mnuCompanyTests;
		private MenuItem mnuEmployeeSuccessionStages;
		private MenuItem mnuRecruitmentPositions;
		private MenuItem menuItem45;
		private MenuItem mnuRecruitmentCustomeFields;
		private MenuItem mnuCompanyDivisions;
		private MenuItem mnuCompanyI9Statuses;
		private MenuItem mnuCompanyMaritalStatuses;
		private MenuItem mnuCompanyRaces;
		private MenuItem mnuCompanyInjuryTypes;
		private MenuItem mnuCompanyInjuryResults;
		private MenuItem mnuCompanyDepartments;
		private MenuItem mnuCompanyLocations;
		private MenuItem mnuCompanyShifts;
		private MenuItem mnuSecurityUsers;
		private MenuItem mnuLogon;
		private MenuItem mnuReportsEmployeeProfile;
		private MenuItem mnuReportTabularAdd;
		private MenuItem mnuReportTabular;
		private MenuItem mnuReportTabularSep;
		private MenuItem mnuEquipmentList;
		private MenuItem mnuReportEquipment;
		private MenuItem mnuEquipmentAdd;
		private MenuItem mnuEquipmentReport;
		private MenuItem menuItem68;
		private MenuItem menuItem80;
		private MenuItem menuItem83;
		private MenuItem menuItem88;
		private MenuItem menuItem96;
		private MenuItem menuItem106;
		private MenuItem menuItem111;
		private MenuItem menuItem137;
		private MenuItem menuItem138;
		private MenuItem menuItem165;
		private MenuItem menuItem188;
		private MenuItem menuItem206;
		private MenuItem menuItem221;
		private MenuItem menuItem245;
		private MenuItem menuItem247;
		private MenuItem menuItem250;
		private MenuItem menuItem262;
		private MenuItem menuItem263;
		private MenuItem menuItem103;
		private MenuItem menuItem204;
		private MenuItem menuItem207;
		private MenuItem menuItem187;
		private MenuItem menuItem225;
		private MenuItem menuItem233;
		private MenuItem menuItem264;
		private MenuItem menuItem266;
		private MenuItem menuItem168;
		private MenuItem menuItem182;
		private MenuItem menuItem197;
		private MenuItem menuItem244;
		private MenuItem menuItem271;
		private MenuItem menuItem280;
		private MenuItem menuItem310;
		private MenuItem menuItem316;
		private MenuItem menuItem118;
		private MenuItem menuItem268;
		private MenuItem menuItem270;
		private MenuItem menuItem272;
		private MenuItem menuItem274;
		private MenuItem menuItem294;
		private MenuItem menuItem352;
		private MenuItem menuItem360;
		private MenuItem menuItem361;
		private MenuItem menuItem191;
		private MenuItem menuItem234;
		private MenuItem menuItem292;
		private MenuItem menuItem3;
		private MenuItem menuItem32;
		private MenuItem menuItem40;
		private MenuItem menuItem54;
		private MenuItem menuItem56;
		private MenuItem menuItem44;
		private MenuItem mnuEmployeeTable;
		private MenuItem mnuCompanySettings;
		private MenuItem mnuTimeCardDetail;
		private MenuItem mnuTimeCardSummary;
		private MenuItem mnuPayrollTaxes;
		private MenuItem mnuLeaveFMLAEvents;
		private MenuItem mnuLeaveSchedulePaid;
		private MenuItem mnuTardinessRecord;
		private MenuItem mnuFMLAAdd;
		private ToolBarButton tbEnterPaidLeave;
		private ToolBarButton tbOpenPeopleTable;
		private ToolBarButton tbAddFMLA;
		private ToolBarButton tbEnterTimecards;
		private MenuItem menuItem42;
		private MenuItem menuItem55;
        private MenuItem mnuEmployeeDetailCommunication;
        private MenuItem mnuEmployeeDetailCompensationHistory;
        private MenuItem mnuEmployeeDetailEducationCertification;
        private MenuItem mnuEmployeeDetailImmigration;
        private MenuItem mnuEmployeeDetailSkills;
        private MenuItem mnuEmployeeDetailSuccessionPlanning;
        private MenuItem mnuEmployeeDetailTest;
        private MenuItem mnuEmployeeDetailTimecardSummary;
        private MenuItem mnuEmployeeDetailTimecardDetail;
        private MenuItem mnuEmployeeDetailTraining;
        private MenuItem mnuEmployeeDetailUnion;
        private MenuItem mnuLeaveGrid;
        private MenuItem menuItem34;
        private ToolBarButton tbOpenLeaveGrid;
        private MenuItem mnuEquipmentCheckedOut;
        private MenuItem mnuLeaveCalendar;
        private MenuItem mnuLeaveAnnualSummaryAbsence;
        private MenuItem mnuListScheduledLeave;
        private ToolBarButton tbExplorer;
        private MenuItem mnuQuickToolbar;
        private MenuItem mnuMostTruant;
        private MenuItem mnuMostAbsent;
        private MenuItem mnuListTasks;
        private MenuItem mnuTasksReport;
        private MenuItem mnuTopFMLAUsers;
		private bool m_fSSPI;
		private Hashtable        m_oMenuTabularReportHash      = new Hashtable();
		private Hashtable        m_oMenuExportHash             = new Hashtable();
		private RequerySyncs     m_oRequerySyncs               = new RequerySyncs();
		private MenuItem mnuEmployeeFMLAHistory;
        private MenuItem mnuEmployeeFMLASummary;
        private MenuItem mnuEventsFMLASummary;
        private MenuItem mnuManagerFMLASummary;
        private MenuItem mnuPositionFMLASummary;
        private MenuItem mnuDepartmentFMLASummary;
        private MenuItem mnuShiftFMLASummary;
        private MenuItem mnuLocationFMLASummary;
        private MenuItem mnuDivisionFMLASummary;
        private MenuItem menuItem11;
        private MenuItem menuItem22;
        private MenuItem mnuLeaveSummaryEmployee;
        private MenuItem mnuLeaveSummaryReason;
        private MenuItem mnuLeaveSummaryManager;
        private MenuItem mnuLeaveSummaryDepartment;
        private MenuItem mnuLeaveSummaryShift;
        private MenuItem mnuLeaveSummaryLocation;
        private MenuItem mnuLeaveSummaryDivision;
        private MenuItem mnuLeaveSummaryWeekday;
		private MenuItem mnuOpenFolder;
        private MenuItem mnuCopyFolderToClipboard;
        private MenuItem mnu1EmployeeBenefit;
        private MenuItem mnuCompensationHistoryEmployee;
        private MenuItem mnuSuccessionSummary;
        private MenuItem mnuTurnoverSummary;
        private MenuItem mnuMailMerge;
        private MenuItem mnuListCertifiedEmployees;
        private MenuItem mnuListEmployeesExpiredCertification;
        private MenuItem mnuCertificationsHeldByEachEmployee;
        private MenuItem mnuSuccessionItemization;
        private MenuItem mnuAttendanceHistory;
        private MenuItem mnuImmigration;
		private MenuItem mnuLeaveMailMerge;
        /// <summary>
        /// Created together with the form and kept for its whole life, so one instance serves every
        /// request made through this form.
        /// </summary>
        private PersonFormBank m_oPersonFormBank                = new PersonFormBank();
        private MenuItem mnuHolidays2;
        private MenuItem mnuOpenHRFolder2;
		private MenuItem mnuCopyFolder2;
		private MenuItem mnuMailMerge3;
		private MenuItem mnuPositions;
        private MenuItem mnuExport;
        private MenuItem mnuExportSep;
		private MenuItem mnuExportAdd;
		private MenuItem mnuHolidays3;
		private MenuItem mnuManyTimecards;
		private MenuItem mnuBenefitsList;
		private MenuItem mnuBenefitsAddStandard;
		private MenuItem mnuBenefitsAddTDRP;
		private MenuItem mnuBenefitsMailMerge;
		private MenuItem mnuPayrollWizard;
		private MenuItem mnuEmployeeDetail;
		private MenuItem mnuBenefitsGrid;
		private MenuItem menuItem37;
		/// <summary>
		/// Each grid form below is constructed when this form is constructed, not when first shown.
		/// That gives exactly one instance of each per main form.
		/// </summary>
		private frmPeopleGrid m_oPeopleGridForm                 = new frmPeopleGrid();
        private frmLeaveMonster m_oLeaveGridForm                = new frmLeaveMonster();
        private frmBenefitsGrid m_oBenefitsGridForm             = new frmBenefitsGrid();
        private ApexBOs.Global m_oGlobal                        = new ApexBOs.Global();
        private ToolBarButton tbBenefits;
		private MenuItem mnuTasksAdd;
		private MenuItem mnuImport;
		private MenuItem mnuTimecardsFind;
		private MenuItem mnuBenefitsFind;
		private MenuItem mnuBenefitsCOBRA;
		private MenuItem mnuChecklistExit;
        private MenuItem menuItem27;
        private MenuItem mnuRemindersEnable;
        private MenuItem mnuTaskReport2;
        private MenuItem mnuTimecardDetailReport2;
        private MenuItem mnuTimecardSummaryReport2;
        private MenuItem mnuLeaveForOneEmployee;
        private MenuItem menuItem33;
        private MenuItem menuItem38;
        private MenuItem menuItem46;
        private MenuItem menuItem48;
        private MenuItem menuItem53;
        private MenuItem menuItem59;
        private MenuItem menuItem60;
        private MenuItem menuItem61;
        private MenuItem menuItem62;
        private MenuItem menuItem63;
        private MenuItem menuItem69;
        private MenuItem menuItem70;
        private MenuItem mnuCompanySetup;
        private MenuItem mnuRoster;
        private MenuItem mnuHolidaysReports;
        /// <summary>
        /// Clone source. The constructor adds a copy of this menu to mnuLeave with " Reports"
        /// appended to its caption.
        /// </summary>
        private MenuItem mnuLeaveReports;
        /// <summary>
        /// Clone source, handled the same way as mnuLeaveReports: the copy goes under mnuLeave with
        /// " Reports" appended.
        /// </summary>
        private MenuItem mnuFMLAReports;
        private MenuItem mnuLeaveReportSeparator;
        /// <summary>
        /// Receives two cloned submenus in the constructor, appended after whatever items it
        /// already holds.
        /// </summary>
        private MenuItem mnuLeave;
        private MenuItem mnuBenefits;
        /// <summary>
        /// Clone source. Its copy is added under mnuBenefits with the caption replaced outright by
        /// "Benefit Reports".
        /// </summary>
        private MenuItem mnuBenefitReports;
        /// <summary>
        /// Clone source. The constructor appends a full copy of this menu, with all its subitems,
        /// at the end of mnuEmployees.
        /// </summary>
        private MenuItem mnuReports;
        private MenuItem mnuReportsReviewCalendar;
        private MenuItem mnuReportsSeniorityAnniversary;
        private MenuItem mnuReportsBirthdayCalendar;
        private MenuItem menuItem10;
        private MenuItem menuItem29;
        private MenuItem mnuReportsBenefitEnrollment;
        private MenuItem mnuReportsFMLAHistoryForEmployee;
        private MenuItem menuItem41;
        private MenuItem menuItem39;
        private MenuItem menuItem71;
        private MenuItem mnuReportCountByManager;
        private MenuItem mnuReportCountByDepartment;
        private MenuItem mnuReportCountByDivision;
        private MenuItem mnuReportCountByLocation;
        private MenuItem menuItem23;
        private MenuItem menuItem26;
        private MenuItem menuItem36;
        private MenuItem menuItem72;
        private MenuItem menuItem74;
        private MenuItem menuItem76;
        private MenuItem menuItem86;
        private MenuItem menuItem87;
        private MenuItem menuItem89;
        private MenuItem menuItem91;
        private MenuItem mnuReportCurrentCompensation;
        private MenuItem mnuReportListBenefits;
        private MenuItem mnuReportCOBRAEnrollment;
        private MenuItem menuItem5;
        private MenuItem menuItem81;
        private MenuItem mnuReportListAnniversaries;
        private MenuItem mnuReportBirthdaysList;
        private MenuItem mnuReportListReviews;
        private MenuItem mnuBackup;
        private MenuItem mnuPurchase;
        private MenuItem mnuAbout;
        private MenuItem mnuEmailSupport;
        private MenuItem mnuHelpManual;
        private MenuItem mnuLeaveAdjust;
        private MenuItem mnuLeaveSetupWizard;
        private MenuItem menuItem7;
        private MenuItem menuItem8;
        private MenuItem mnuPreExportSeparator;
        private string              m_tPassword;
        private ctlPeopleExplorer ctlPeopleExplorer1;
        private MenuItem mnuExport3;
        private MenuItem mnuExport2;
        private MenuItem menuItem13;
        private MenuItem menuItem12;
        private MenuItem mnuTimecardPayroll;

		//*************************************************************************
		//	Property: CompanySettings
		//	Parameters: (get only)
		//	Returns: CompanySettings object
		//	Description: Provides access to the Company Settings object to the rest
		//				 of the application.
		//*************************************************************************
		public CompanySettings CompanySettings
		{
			get
			{
				// Returns the field as it stands, so callers get null until the field has been
				// assigned. Callers share this object rather than receiving a copy.
				return m_oCompanySettings;
			}
		}
		
		//*************************************************************************
		//	Property: Connection
		//	Parameters: (get only)
		//	Returns: SqlConnection object
		//	Description: Provides access to the SqlConnection object to the rest
		//				 of the application.
		//*************************************************************************
		public SqlConnection Connection
		{
			get
			{
				// Returns the single connection created with the form. Callers that open or close
				// it change the state seen by every other user of this property.
				return m_oConnection;
			}
		}

		//*************************************************************************
		//	Property: UserSettings
		//	Parameters: (get only)
		//	Returns: UserSettings object
		//	Description: Provides access to the UserSettings object to the rest
		//				 of the application.
		//*************************************************************************
		public UserSettings UserSettings
		{
			get
			{
				// Returns the stored reference, which is null if nothing has assigned it yet.
				// OpenFindPersonForm depends on this same object being set.
				return m_oUserSettings;
			}
		}
		

		//-------------------------------------------------------------------------
		//	METHOD: OpenFindPersonForm
		//	PARAMETERS: none
		//	RETURNS: none
		//	NOTES: Opens the Find Person Form.
		//-------------------------------------------------------------------------
		public void OpenFindPersonForm(Object sender, EventArgs e)
		{
			// The (Object, EventArgs) signature lets this overload be attached directly to menu
			// and toolbar Click events. It wraps this form's OpenPerson method in an IntDelegate
			// and passes it on as the callback.
			OpenFindPersonForm(new IntDelegate(OpenPerson));
		}

		//-------------------------------------------------------------------------
		//	METHOD: OpenFindPersonForm
		//	PARAMETERS: IntDelegate - call back function upon selecting a person.
		//	RETURNS: none
		//	NOTES: Opens the Find Person Form.
		//-------------------------------------------------------------------------
		public void OpenFindPersonForm(IntDelegate fnOpenPerson)
		{
			// Lazy creation. The first call builds the search form and hands it the connection,
			// the advanced-options flag and the callback. Every later call takes the else branch
			// and reuses that same instance.
			if (m_oFindPersonForm == null)
			{
				m_oFindPersonForm = new frmPersonFind();
				
				// This three-argument Show is used only once per instance. It is the only point
				// where the connection and the user setting are handed to the search form, so a
				// change to either afterwards is not passed on through this path.
				m_oFindPersonForm.Show
				(
					m_oConnection, 
					m_oUserSettings.ShowAdvancedOptionsOnFindPersonForm,
					fnOpenPerson
				);
			}
			else
			{
				// On reuse only the callback is replaced, so whichever caller asked last decides
				// what happens when a person is selected. Focus then brings the existing window
				// forward instead of opening a second one.
				m_oFindPersonForm.Show(fnOpenPerson);
				m_oFindPersonForm.Focus();
			}
		}

        /// <summary>
        /// The menu copying below must run after InitializeComponent, since every menu field it
        /// touches is null until that call returns. Moving these lines above it would throw a
        /// NullReferenceException.
        /// </summary>
        public frmMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // CloneMenu is needed because a MenuItem can belong to only one parent menu at a time,
            // and adding the original here would move it out of its current menu. The insert
            // position is mnuImport's Index plus one. Index counts within mnuImport's own parent,
            // so if mnuImport sits at index 4, the copy lands at index 5 of mnuEmployees.
            mnuEmployees.MenuItems.Add(mnuImport.Index + 1, mnuCompanyChoices.CloneMenu());

            // One local is reused for each clone. Each Add stores the current object, so
            // reassigning mnu1 afterwards does not affect items already added.
            MenuItem mnu1;

            mnu1        = mnuLeaveReports.CloneMenu();
            // Only the copy's caption changes, because CloneMenu returned a separate item. A
            // source captioned "X" shows as "X Reports" under mnuLeave while the original still
            // reads "X".
            mnu1.Text   += " Reports";
            mnuLeave.MenuItems.Add(mnu1);

            // Same pattern as above. The copy is appended after the leave-reports copy, so under
            // mnuLeave the FMLA copy always follows it.
            mnu1        = mnuFMLAReports.CloneMenu();
            mnu1.Text   += " Reports";
            mnuLeave.MenuItems.Add(mnu1);

            mnu1        = mnuBenefitReports.CloneMenu();
            // Unlike the two leave copies, this caption is replaced outright, so the original text
            // of mnuBenefitReports does not carry over to the copy.
            mnu1.Text = "Benefit Reports";
            mnuBenefits.MenuItems.Add(mnu1);
            
            // Added last and without an index, so the reports copy sits at the very end of
            // mnuEmployees, after the mnuCompanyChoices copy inserted earlier.
            mnuEmployees.MenuItems.Add(mnuReports.CloneMenu());
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, where disposing is
			// true, not when called from a finalizer.
			if( disposing )
			{
				// components can still be null if no designer component registered with the
				// container, so it is checked before use.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Always called, whatever the value of disposing, so the base Form releases its own
			// window resources in both paths.
			base.Dispose( disposing );
		}
    }
}
