using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data.SqlClient;
using System.Globalization;
using System.Security.Cryptography;
using System.Runtime.InteropServices;

using ApexHRClasses;
using ApexBaseCtls;
using ApexBaseClasses;

namespace InstantHR
{
	/// <summary>
	/// Main window.
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Controls are added as splitter, explorer, toolbar so the toolbar docks first and the
        /// explorer fills the left edge beneath it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmMain));
            this.mnuMain = new System.Windows.Forms.MainMenu();
            this.menuItem16 = new System.Windows.Forms.MenuItem();
            this.mnuOpenHRFolder2 = new System.Windows.Forms.MenuItem();
            this.mnuCopyFolder2 = new System.Windows.Forms.MenuItem();
            this.mnuMailMerge3 = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.mnuLogon = new System.Windows.Forms.MenuItem();
            this.mnuBackup = new System.Windows.Forms.MenuItem();
            this.menuItem14 = new System.Windows.Forms.MenuItem();
            this.mnuPurchase = new System.Windows.Forms.MenuItem();
            this.menuItem15 = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.mnuCompanySetup = new System.Windows.Forms.MenuItem();
            this.mnuCompanyDepartments = new System.Windows.Forms.MenuItem();
            this.mnuCompanyDivisions = new System.Windows.Forms.MenuItem();
            this.mnuCompanyLocations = new System.Windows.Forms.MenuItem();
            this.mnuHolidays3 = new System.Windows.Forms.MenuItem();
            this.mnuCompanyShifts = new System.Windows.Forms.MenuItem();
            this.mnuPositions = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.mnuCompanyChoices = new System.Windows.Forms.MenuItem();
            this.mnuCompanyCertifications = new System.Windows.Forms.MenuItem();
            this.mnuEmployeeReviewRatingChoices = new System.Windows.Forms.MenuItem();
            this.mnuEmployeeReviewTypes = new System.Windows.Forms.MenuItem();
            this.mnuEmployeeSuccessionStages = new System.Windows.Forms.MenuItem();
            this.mnuChecklistExit = new System.Windows.Forms.MenuItem();
            this.mnuCompanySkills = new System.Windows.Forms.MenuItem();
            this.mnuCompanyTests = new System.Windows.Forms.MenuItem();
            this.mnuCompanyTrainings = new System.Windows.Forms.MenuItem();
            this.mnuCompanyUnions = new System.Windows.Forms.MenuItem();
            this.menuItem129 = new System.Windows.Forms.MenuItem();
            this.mnuCompanyRaces = new System.Windows.Forms.MenuItem();
            this.mnuCompanyChoicesCategories = new System.Windows.Forms.MenuItem();
            this.mnuCompanyI9Statuses = new System.Windows.Forms.MenuItem();
            this.mnuCompanyMaritalStatuses = new System.Windows.Forms.MenuItem();
            this.mnuCompanySettings = new System.Windows.Forms.MenuItem();
            this.mnuSecurityUsers = new System.Windows.Forms.MenuItem();
            this.mnuPreExportSeparator = new System.Windows.Forms.MenuItem();
            this.mnuExport = new System.Windows.Forms.MenuItem();
            this.mnuExportSep = new System.Windows.Forms.MenuItem();
            this.mnuExportAdd = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuItem21 = new System.Windows.Forms.MenuItem();
            this.mnuViewPeopleExplorer = new System.Windows.Forms.MenuItem();
            this.mnuQuickToolbar = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.mnuListTasks = new System.Windows.Forms.MenuItem();
            this.mnuTasksAdd = new System.Windows.Forms.MenuItem();
            this.mnuRemindersEnable = new System.Windows.Forms.MenuItem();
            this.menuItem77 = new System.Windows.Forms.MenuItem();
            this.mnuTaskReport2 = new System.Windows.Forms.MenuItem();
            this.mnuEmployees = new System.Windows.Forms.MenuItem();
            this.mnuEmployeesFindPerson = new System.Windows.Forms.MenuItem();
            this.mnuEmployeeTable = new System.Windows.Forms.MenuItem();
            this.mnuEmployeesAdd = new System.Windows.Forms.MenuItem();
            this.menuItem278 = new System.Windows.Forms.MenuItem();
            this.mnuMailMerge = new System.Windows.Forms.MenuItem();
            this.mnuOpenFolder = new System.Windows.Forms.MenuItem();
            this.mnuCopyFolderToClipboard = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.mnuExport2 = new System.Windows.Forms.MenuItem();
            this.mnuImport = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.mnuLeave = new System.Windows.Forms.MenuItem();
            this.mnuLeaveSetupWizard = new System.Windows.Forms.MenuItem();
            this.mnuLeaveGrid = new System.Windows.Forms.MenuItem();
            this.mnuLeaveForOneEmployee = new System.Windows.Forms.MenuItem();
            this.menuItem34 = new System.Windows.Forms.MenuItem();
            this.mnuLeaveSchedulePaid = new System.Windows.Forms.MenuItem();
            this.mnuTardinessRecord = new System.Windows.Forms.MenuItem();
            this.mnuFMLAAdd = new System.Windows.Forms.MenuItem();
            this.mnuLeaveAdjust = new System.Windows.Forms.MenuItem();
            this.mnuLeaveMailMerge = new System.Windows.Forms.MenuItem();
            this.menuItem92 = new System.Windows.Forms.MenuItem();
            this.mnuLeaveTypes = new System.Windows.Forms.MenuItem();
            this.mnuLeavePlans = new System.Windows.Forms.MenuItem();
            this.mnuHolidays2 = new System.Windows.Forms.MenuItem();
            this.mnuLeaveFMLAEvents = new System.Windows.Forms.MenuItem();
            this.mnuLeaveReportSeparator = new System.Windows.Forms.MenuItem();
            this.menuItem64 = new System.Windows.Forms.MenuItem();
            this.mnuManyTimecards = new System.Windows.Forms.MenuItem();
            this.mnuTimecardsFind = new System.Windows.Forms.MenuItem();
            this.mnuExport3 = new System.Windows.Forms.MenuItem();
            this.menuItem97 = new System.Windows.Forms.MenuItem();
            this.mnuTimecardDetailReport2 = new System.Windows.Forms.MenuItem();
            this.mnuTimecardSummaryReport2 = new System.Windows.Forms.MenuItem();
            this.mnuBenefits = new System.Windows.Forms.MenuItem();
            this.mnuBenefitsGrid = new System.Windows.Forms.MenuItem();
            this.mnuBenefitsFind = new System.Windows.Forms.MenuItem();
            this.mnuBenefitsCOBRA = new System.Windows.Forms.MenuItem();
            this.mnuBenefitsMailMerge = new System.Windows.Forms.MenuItem();
            this.menuItem360 = new System.Windows.Forms.MenuItem();
            this.mnuBenefitsList = new System.Windows.Forms.MenuItem();
            this.mnuBenefitsAddStandard = new System.Windows.Forms.MenuItem();
            this.mnuBenefitsAddTDRP = new System.Windows.Forms.MenuItem();
            this.menuItem127 = new System.Windows.Forms.MenuItem();
            this.menuItem265 = new System.Windows.Forms.MenuItem();
            this.menuItem237 = new System.Windows.Forms.MenuItem();
            this.mnuEquipmentList = new System.Windows.Forms.MenuItem();
            this.mnuEquipmentAdd = new System.Windows.Forms.MenuItem();
            this.menuItem251 = new System.Windows.Forms.MenuItem();
            this.mnuEquipmentReport = new System.Windows.Forms.MenuItem();
            this.mnuReports = new System.Windows.Forms.MenuItem();
            this.mnuReportEquipment = new System.Windows.Forms.MenuItem();
            this.mnuRoster = new System.Windows.Forms.MenuItem();
            this.mnuTasksReport = new System.Windows.Forms.MenuItem();
            this.mnuHolidaysReports = new System.Windows.Forms.MenuItem();
            this.menuItem193 = new System.Windows.Forms.MenuItem();
            this.mnuReportsEmployeeProfile = new System.Windows.Forms.MenuItem();
            this.mnuEmployeeDetail = new System.Windows.Forms.MenuItem();
            this.mnuAttendanceHistory = new System.Windows.Forms.MenuItem();
            this.mnuReportsBenefitEnrollment = new System.Windows.Forms.MenuItem();
            this.mnuEmployeeDetailCommunication = new System.Windows.Forms.MenuItem();
            this.mnuEmployeeDetailCompensationHistory = new System.Windows.Forms.MenuItem();
            this.mnuEmployeeDetailEducationCertification = new System.Windows.Forms.MenuItem();
            this.mnuEquipmentCheckedOut = new System.Windows.Forms.MenuItem();
            this.menuItem324 = new System.Windows.Forms.MenuItem();
            this.mnuReportsFMLAHistoryForEmployee = new System.Windows.Forms.MenuItem();
            this.mnuEmployeeDetailImmigration = new System.Windows.Forms.MenuItem();
            this.mnuEmployeeDetailSkills = new System.Windows.Forms.MenuItem();
            this.mnuEmployeeDetailSuccessionPlanning = new System.Windows.Forms.MenuItem();
            this.mnuEmployeeDetailTest = new System.Windows.Forms.MenuItem();
            this.mnuEmployeeDetailTimecardSummary = new System.Windows.Forms.MenuItem();
            this.mnuEmployeeDetailTimecardDetail = new System.Windows.Forms.MenuItem();
            this.mnuEmployeeDetailTraining = new System.Windows.Forms.MenuItem();
            this.mnuEmployeeDetailUnion = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.mnuTurnoverSummary = new System.Windows.Forms.MenuItem();
            this.menuItem231 = new System.Windows.Forms.MenuItem();
            this.mnuSuccessionSummary = new System.Windows.Forms.MenuItem();
            this.mnuSuccessionItemization = new System.Windows.Forms.MenuItem();
            this.menuItem37 = new System.Windows.Forms.MenuItem();
            this.mnuReportCountByManager = new System.Windows.Forms.MenuItem();
            this.mnuReportCountByDepartment = new System.Windows.Forms.MenuItem();
            this.mnuReportCountByDivision = new System.Windows.Forms.MenuItem();
            this.mnuReportCountByLocation = new System.Windows.Forms.MenuItem();
            this.mnuReportTabular = new System.Windows.Forms.MenuItem();
            this.mnuReportTabularSep = new System.Windows.Forms.MenuItem();
            this.mnuReportTabularAdd = new System.Windows.Forms.MenuItem();
            this.menuItem131 = new System.Windows.Forms.MenuItem();
            this.menuItem258 = new System.Windows.Forms.MenuItem();
            this.mnuReportCurrentCompensation = new System.Windows.Forms.MenuItem();
            this.mnuCompensationHistoryEmployee = new System.Windows.Forms.MenuItem();
            this.mnuBenefitReports = new System.Windows.Forms.MenuItem();
            this.mnuReportListBenefits = new System.Windows.Forms.MenuItem();
            this.menuItem291 = new System.Windows.Forms.MenuItem();
            this.mnu1EmployeeBenefit = new System.Windows.Forms.MenuItem();
            this.mnuReportCOBRAEnrollment = new System.Windows.Forms.MenuItem();
            this.mnuLeaveReports = new System.Windows.Forms.MenuItem();
            this.mnuLeaveCalendar = new System.Windows.Forms.MenuItem();
            this.mnuListScheduledLeave = new System.Windows.Forms.MenuItem();
            this.mnuLeaveAnnualSummaryAbsence = new System.Windows.Forms.MenuItem();
            this.menuItem315 = new System.Windows.Forms.MenuItem();
            this.menuItem293 = new System.Windows.Forms.MenuItem();
            this.mnuMostAbsent = new System.Windows.Forms.MenuItem();
            this.mnuMostTruant = new System.Windows.Forms.MenuItem();
            this.menuItem435 = new System.Windows.Forms.MenuItem();
            this.mnuLeaveSummaryEmployee = new System.Windows.Forms.MenuItem();
            this.mnuLeaveSummaryReason = new System.Windows.Forms.MenuItem();
            this.mnuLeaveSummaryManager = new System.Windows.Forms.MenuItem();
            this.mnuLeaveSummaryDepartment = new System.Windows.Forms.MenuItem();
            this.mnuLeaveSummaryShift = new System.Windows.Forms.MenuItem();
            this.mnuLeaveSummaryLocation = new System.Windows.Forms.MenuItem();
            this.mnuLeaveSummaryWeekday = new System.Windows.Forms.MenuItem();
            this.mnuLeaveSummaryDivision = new System.Windows.Forms.MenuItem();
            this.mnuFMLAReports = new System.Windows.Forms.MenuItem();
            this.mnuTopFMLAUsers = new System.Windows.Forms.MenuItem();
            this.mnuEmployeeFMLAHistory = new System.Windows.Forms.MenuItem();
            this.menuItem260 = new System.Windows.Forms.MenuItem();
            this.mnuEmployeeFMLASummary = new System.Windows.Forms.MenuItem();
            this.mnuEventsFMLASummary = new System.Windows.Forms.MenuItem();
            this.mnuManagerFMLASummary = new System.Windows.Forms.MenuItem();
            this.mnuPositionFMLASummary = new System.Windows.Forms.MenuItem();
            this.mnuDepartmentFMLASummary = new System.Windows.Forms.MenuItem();
            this.mnuShiftFMLASummary = new System.Windows.Forms.MenuItem();
            this.mnuLocationFMLASummary = new System.Windows.Forms.MenuItem();
            this.mnuDivisionFMLASummary = new System.Windows.Forms.MenuItem();
            this.menuItem112 = new System.Windows.Forms.MenuItem();
            this.mnuTimeCardDetail = new System.Windows.Forms.MenuItem();
            this.mnuTimecardPayroll = new System.Windows.Forms.MenuItem();
            this.mnuTimeCardSummary = new System.Windows.Forms.MenuItem();
            this.menuItem213 = new System.Windows.Forms.MenuItem();
            this.mnuCertificationsHeldByEachEmployee = new System.Windows.Forms.MenuItem();
            this.mnuListCertifiedEmployees = new System.Windows.Forms.MenuItem();
            this.mnuListEmployeesExpiredCertification = new System.Windows.Forms.MenuItem();
            this.menuItem229 = new System.Windows.Forms.MenuItem();
            this.menuItem73 = new System.Windows.Forms.MenuItem();
            this.mnuReportsBirthdayCalendar = new System.Windows.Forms.MenuItem();
            this.mnuReportBirthdaysList = new System.Windows.Forms.MenuItem();
            this.menuItem139 = new System.Windows.Forms.MenuItem();
            this.mnuReportsReviewCalendar = new System.Windows.Forms.MenuItem();
            this.mnuReportListReviews = new System.Windows.Forms.MenuItem();
            this.menuItem75 = new System.Windows.Forms.MenuItem();
            this.mnuReportsSeniorityAnniversary = new System.Windows.Forms.MenuItem();
            this.mnuReportListAnniversaries = new System.Windows.Forms.MenuItem();
            this.menuItem141 = new System.Windows.Forms.MenuItem();
            this.mnuImmigration = new System.Windows.Forms.MenuItem();
            this.menuItem44 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.mnuAbout = new System.Windows.Forms.MenuItem();
            this.mnuHelpManual = new System.Windows.Forms.MenuItem();
            this.mnuEmailSupport = new System.Windows.Forms.MenuItem();
            this.menuItem42 = new System.Windows.Forms.MenuItem();
            this.menuItem55 = new System.Windows.Forms.MenuItem();
            this.menuItem210 = new System.Windows.Forms.MenuItem();
            this.menuItem177 = new System.Windows.Forms.MenuItem();
            this.menuItem228 = new System.Windows.Forms.MenuItem();
            this.menuItem227 = new System.Windows.Forms.MenuItem();
            this.menuItem230 = new System.Windows.Forms.MenuItem();
            this.menuItem222 = new System.Windows.Forms.MenuItem();
            this.menuItem226 = new System.Windows.Forms.MenuItem();
            this.menuItem356 = new System.Windows.Forms.MenuItem();
            this.menuItem285 = new System.Windows.Forms.MenuItem();
            this.menuItem329 = new System.Windows.Forms.MenuItem();
            this.menuItem217 = new System.Windows.Forms.MenuItem();
            this.menuItem159 = new System.Windows.Forms.MenuItem();
            this.menuItem218 = new System.Windows.Forms.MenuItem();
            this.menuItem169 = new System.Windows.Forms.MenuItem();
            this.menuItem157 = new System.Windows.Forms.MenuItem();
            this.menuItem313 = new System.Windows.Forms.MenuItem();
            this.menuItem199 = new System.Windows.Forms.MenuItem();
            this.menuItem289 = new System.Windows.Forms.MenuItem();
            this.menuItem314 = new System.Windows.Forms.MenuItem();
            this.menuItem307 = new System.Windows.Forms.MenuItem();
            this.menuItem295 = new System.Windows.Forms.MenuItem();
            this.menuItem302 = new System.Windows.Forms.MenuItem();
            this.menuItem299 = new System.Windows.Forms.MenuItem();
            this.menuItem24 = new System.Windows.Forms.MenuItem();
            this.menuItem288 = new System.Windows.Forms.MenuItem();
            this.menuItem189 = new System.Windows.Forms.MenuItem();
            this.menuItem247 = new System.Windows.Forms.MenuItem();
            this.menuItem233 = new System.Windows.Forms.MenuItem();
            this.menuItem264 = new System.Windows.Forms.MenuItem();
            this.menuItem266 = new System.Windows.Forms.MenuItem();
            this.menuItem241 = new System.Windows.Forms.MenuItem();
            this.menuItem48 = new System.Windows.Forms.MenuItem();
            this.menuItem38 = new System.Windows.Forms.MenuItem();
            this.menuItem352 = new System.Windows.Forms.MenuItem();
            this.menuItem33 = new System.Windows.Forms.MenuItem();
            this.menuItem46 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem53 = new System.Windows.Forms.MenuItem();
            this.menuItem59 = new System.Windows.Forms.MenuItem();
            this.menuItem60 = new System.Windows.Forms.MenuItem();
            this.menuItem81 = new System.Windows.Forms.MenuItem();
            this.menuItem68 = new System.Windows.Forms.MenuItem();
            this.menuItem80 = new System.Windows.Forms.MenuItem();
            this.menuItem96 = new System.Windows.Forms.MenuItem();
            this.menuItem168 = new System.Windows.Forms.MenuItem();
            this.menuItem106 = new System.Windows.Forms.MenuItem();
            this.menuItem111 = new System.Windows.Forms.MenuItem();
            this.menuItem204 = new System.Windows.Forms.MenuItem();
            this.menuItem221 = new System.Windows.Forms.MenuItem();
            this.menuItem250 = new System.Windows.Forms.MenuItem();
            this.menuItem262 = new System.Windows.Forms.MenuItem();
            this.menuItem263 = new System.Windows.Forms.MenuItem();
            this.menuItem103 = new System.Windows.Forms.MenuItem();
            this.menuItem137 = new System.Windows.Forms.MenuItem();
            this.menuItem245 = new System.Windows.Forms.MenuItem();
            this.menuItem138 = new System.Windows.Forms.MenuItem();
            this.menuItem165 = new System.Windows.Forms.MenuItem();
            this.menuItem61 = new System.Windows.Forms.MenuItem();
            this.menuItem62 = new System.Windows.Forms.MenuItem();
            this.menuItem63 = new System.Windows.Forms.MenuItem();
            this.menuItem69 = new System.Windows.Forms.MenuItem();
            this.menuItem70 = new System.Windows.Forms.MenuItem();
            this.menuItem41 = new System.Windows.Forms.MenuItem();
            this.menuItem39 = new System.Windows.Forms.MenuItem();
            this.menuItem71 = new System.Windows.Forms.MenuItem();
            this.menuItem23 = new System.Windows.Forms.MenuItem();
            this.menuItem26 = new System.Windows.Forms.MenuItem();
            this.menuItem36 = new System.Windows.Forms.MenuItem();
            this.menuItem72 = new System.Windows.Forms.MenuItem();
            this.menuItem74 = new System.Windows.Forms.MenuItem();
            this.menuItem76 = new System.Windows.Forms.MenuItem();
            this.menuItem86 = new System.Windows.Forms.MenuItem();
            this.menuItem87 = new System.Windows.Forms.MenuItem();
            this.menuItem89 = new System.Windows.Forms.MenuItem();
            this.menuItem91 = new System.Windows.Forms.MenuItem();
            this.menuItem154 = new System.Windows.Forms.MenuItem();
            this.menuItem332 = new System.Windows.Forms.MenuItem();
            this.menuItem333 = new System.Windows.Forms.MenuItem();
            this.menuItem334 = new System.Windows.Forms.MenuItem();
            this.menuItem50 = new System.Windows.Forms.MenuItem();
            this.menuItem175 = new System.Windows.Forms.MenuItem();
            this.menuItem185 = new System.Windows.Forms.MenuItem();
            this.menuItem192 = new System.Windows.Forms.MenuItem();
            this.menuItem140 = new System.Windows.Forms.MenuItem();
            this.menuItem194 = new System.Windows.Forms.MenuItem();
            this.menuItem52 = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.menuItem29 = new System.Windows.Forms.MenuItem();
            this.menuItem28 = new System.Windows.Forms.MenuItem();
            this.menuItem166 = new System.Windows.Forms.MenuItem();
            this.menuItem65 = new System.Windows.Forms.MenuItem();
            this.menuItem119 = new System.Windows.Forms.MenuItem();
            this.mnuInjuriesFindPerson = new System.Windows.Forms.MenuItem();
            this.menuItem47 = new System.Windows.Forms.MenuItem();
            this.menuItem84 = new System.Windows.Forms.MenuItem();
            this.menuItem85 = new System.Windows.Forms.MenuItem();
            this.menuItem66 = new System.Windows.Forms.MenuItem();
            this.menuItem30 = new System.Windows.Forms.MenuItem();
            this.menuItem31 = new System.Windows.Forms.MenuItem();
            this.menuItem133 = new System.Windows.Forms.MenuItem();
            this.menuItem67 = new System.Windows.Forms.MenuItem();
            this.menuItem160 = new System.Windows.Forms.MenuItem();
            this.menuItem161 = new System.Windows.Forms.MenuItem();
            this.menuItem162 = new System.Windows.Forms.MenuItem();
            this.mnuRecruitingAddApplicant = new System.Windows.Forms.MenuItem();
            this.menuItem276 = new System.Windows.Forms.MenuItem();
            this.mnuRecruitersAdd = new System.Windows.Forms.MenuItem();
            this.menuItem167 = new System.Windows.Forms.MenuItem();
            this.mnuRecruitingFindPerson = new System.Windows.Forms.MenuItem();
            this.menuItem57 = new System.Windows.Forms.MenuItem();
            this.menuItem35 = new System.Windows.Forms.MenuItem();
            this.menuItem259 = new System.Windows.Forms.MenuItem();
            this.menuItem252 = new System.Windows.Forms.MenuItem();
            this.menuItem58 = new System.Windows.Forms.MenuItem();
            this.mnuRecruitmentPositions = new System.Windows.Forms.MenuItem();
            this.menuItem191 = new System.Windows.Forms.MenuItem();
            this.menuItem170 = new System.Windows.Forms.MenuItem();
            this.menuItem282 = new System.Windows.Forms.MenuItem();
            this.menuItem283 = new System.Windows.Forms.MenuItem();
            this.menuItem342 = new System.Windows.Forms.MenuItem();
            this.menuItem171 = new System.Windows.Forms.MenuItem();
            this.menuItem343 = new System.Windows.Forms.MenuItem();
            this.menuItem346 = new System.Windows.Forms.MenuItem();
            this.menuItem253 = new System.Windows.Forms.MenuItem();
            this.menuItem78 = new System.Windows.Forms.MenuItem();
            this.menuItem79 = new System.Windows.Forms.MenuItem();
            this.menuItem164 = new System.Windows.Forms.MenuItem();
            this.mnuRecruitmentCustomeFields = new System.Windows.Forms.MenuItem();
            this.menuItem163 = new System.Windows.Forms.MenuItem();
            this.menuItem88 = new System.Windows.Forms.MenuItem();
            this.menuItem280 = new System.Windows.Forms.MenuItem();
            this.menuItem118 = new System.Windows.Forms.MenuItem();
            this.menuItem270 = new System.Windows.Forms.MenuItem();
            this.menuItem268 = new System.Windows.Forms.MenuItem();
            this.menuItem54 = new System.Windows.Forms.MenuItem();
            this.menuItem272 = new System.Windows.Forms.MenuItem();
            this.menuItem32 = new System.Windows.Forms.MenuItem();
            this.menuItem274 = new System.Windows.Forms.MenuItem();
            this.menuItem294 = new System.Windows.Forms.MenuItem();
            this.menuItem209 = new System.Windows.Forms.MenuItem();
            this.menuItem134 = new System.Windows.Forms.MenuItem();
            this.mnuReportsRecruitmentPositions = new System.Windows.Forms.MenuItem();
            this.menuItem45 = new System.Windows.Forms.MenuItem();
            this.menuItem43 = new System.Windows.Forms.MenuItem();
            this.menuItem240 = new System.Windows.Forms.MenuItem();
            this.menuItem49 = new System.Windows.Forms.MenuItem();
            this.menuItem82 = new System.Windows.Forms.MenuItem();
            this.menuItem330 = new System.Windows.Forms.MenuItem();
            this.menuItem284 = new System.Windows.Forms.MenuItem();
            this.menuItem153 = new System.Windows.Forms.MenuItem();
            this.menuItem148 = new System.Windows.Forms.MenuItem();
            this.menuItem151 = new System.Windows.Forms.MenuItem();
            this.menuItem147 = new System.Windows.Forms.MenuItem();
            this.menuItem51 = new System.Windows.Forms.MenuItem();
            this.menuItem152 = new System.Windows.Forms.MenuItem();
            this.menuItem327 = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.menuItem22 = new System.Windows.Forms.MenuItem();
            this.menuItem207 = new System.Windows.Forms.MenuItem();
            this.menuItem187 = new System.Windows.Forms.MenuItem();
            this.menuItem225 = new System.Windows.Forms.MenuItem();
            this.menuItem56 = new System.Windows.Forms.MenuItem();
            this.menuItem271 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem310 = new System.Windows.Forms.MenuItem();
            this.menuItem316 = new System.Windows.Forms.MenuItem();
            this.menuItem27 = new System.Windows.Forms.MenuItem();
            this.mnuCompanyInjuryResults = new System.Windows.Forms.MenuItem();
            this.mnuCompanyInjuryTypes = new System.Windows.Forms.MenuItem();
            this.menuItem83 = new System.Windows.Forms.MenuItem();
            this.menuItem188 = new System.Windows.Forms.MenuItem();
            this.mnuPayrollWizard = new System.Windows.Forms.MenuItem();
            this.menuItem182 = new System.Windows.Forms.MenuItem();
            this.mnuPayrollTaxes = new System.Windows.Forms.MenuItem();
            this.menuItem361 = new System.Windows.Forms.MenuItem();
            this.menuItem292 = new System.Windows.Forms.MenuItem();
            this.menuItem234 = new System.Windows.Forms.MenuItem();
            this.menuItem244 = new System.Windows.Forms.MenuItem();
            this.menuItem40 = new System.Windows.Forms.MenuItem();
            this.menuItem197 = new System.Windows.Forms.MenuItem();
            this.menuItem206 = new System.Windows.Forms.MenuItem();
            this.menuItem125 = new System.Windows.Forms.MenuItem();
            this.toolBar1 = new System.Windows.Forms.ToolBar();
            this.tbExplorer = new System.Windows.Forms.ToolBarButton();
            this.tbFindPerson = new System.Windows.Forms.ToolBarButton();
            this.tbOpenPeopleTable = new System.Windows.Forms.ToolBarButton();
            this.tbAddEmployee = new System.Windows.Forms.ToolBarButton();
            this.tbOpenLeaveGrid = new System.Windows.Forms.ToolBarButton();
            this.tbEnterPaidLeave = new System.Windows.Forms.ToolBarButton();
            this.tbEnterTardiness = new System.Windows.Forms.ToolBarButton();
            this.tbAddFMLA = new System.Windows.Forms.ToolBarButton();
            this.tbOpenTasks = new System.Windows.Forms.ToolBarButton();
            this.tbEnterTimecards = new System.Windows.Forms.ToolBarButton();
            this.tbBenefits = new System.Windows.Forms.ToolBarButton();
            this.tbCopyHRFolderPath = new System.Windows.Forms.ToolBarButton();
            this.tbOpenHRFolder = new System.Windows.Forms.ToolBarButton();
            this.tbMailMerge = new System.Windows.Forms.ToolBarButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ctlPeopleExplorer1 = new ctlPeopleExplorer();
            this.SuspendLayout();
            // 
            // mnuMain
            // 
            this.mnuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem16,
            this.menuItem1,
            this.menuItem21,
            this.menuItem2,
            this.mnuEmployees,
            this.mnuLeave,
            this.menuItem64,
            this.mnuBenefits,
            this.menuItem237,
            this.mnuReports,
            this.menuItem44,
            this.menuItem6,
            this.menuItem42});
            // 
            // menuItem16
            // 
            this.menuItem16.Index = 0;
            this.menuItem16.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuOpenHRFolder2,
            this.mnuCopyFolder2,
            this.mnuMailMerge3,
            this.menuItem9,
            this.mnuLogon,
            this.mnuBackup,
            this.menuItem14,
            this.mnuPurchase,
            this.menuItem15});
            this.menuItem16.Text = "&File";
            // 
            // mnuOpenHRFolder2
            // 
            this.mnuOpenHRFolder2.Index = 0;
            this.mnuOpenHRFolder2.Text = "Open &HR Folder...";
            this.mnuOpenHRFolder2.Click += new System.EventHandler(this.mnuOpenFolder_Click);
            // 
            // mnuCopyFolder2
            // 
            this.mnuCopyFolder2.Index = 1;
            this.mnuCopyFolder2.Text = "&Copy HR Folder Path";
            this.mnuCopyFolder2.Click += new System.EventHandler(this.mnuCopyFolderToClipboard_Click);
            // 
            // mnuMailMerge3
            // 
            this.mnuMailMerge3.Index = 2;
            this.mnuMailMerge3.Text = "&Mail Merge...";
            this.mnuMailMerge3.Click += new System.EventHandler(this.MailMerge);
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 3;
            this.menuItem9.Text = "-";
            // 
            // mnuLogon
            // 
            this.mnuLogon.Index = 4;
            this.mnuLogon.Text = "Re&connect to Database...";
            this.mnuLogon.Click += new System.EventHandler(this.mnuLogon_Click);
            // 
            // mnuBackup
            // 
            this.mnuBackup.Index = 5;
            this.mnuBackup.Text = "&Back Up Database...";
            this.mnuBackup.Click += new System.EventHandler(this.mnuBackup_Click);
            // 
            // menuItem14
            // 
            this.menuItem14.Index = 6;
            this.menuItem14.Text = "-";
            // 
            // mnuPurchase
            // 
            this.mnuPurchase.Index = 7;
            this.mnuPurchase.Text = "&Purchase...";
            this.mnuPurchase.Click += new System.EventHandler(this.mnuPurchase_Click);
            // 
            // menuItem15
            // 
            this.menuItem15.Index = 8;
            this.menuItem15.Text = "&Exit";
            this.menuItem15.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 1;
            this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuCompanySetup,
            this.mnuCompanyDepartments,
            this.mnuCompanyDivisions,
            this.mnuCompanyLocations,
            this.mnuHolidays3,
            this.mnuCompanyShifts,
            this.mnuPositions,
            this.menuItem8,
            this.mnuCompanyChoices,
            this.mnuCompanySettings,
            this.mnuSecurityUsers,
            this.mnuPreExportSeparator,
            this.mnuExport,
            this.menuItem7});
            this.menuItem1.Text = "&Company";
            // 
            // mnuCompanySetup
            // 
            this.mnuCompanySetup.Index = 0;
            this.mnuCompanySetup.Text = "Company &Setup Wizard...";
            this.mnuCompanySetup.Click += new System.EventHandler(this.mnuCompanySetup_Click);
            // 
            // mnuCompanyDepartments
            // 
            this.mnuCompanyDepartments.Index = 1;
            this.mnuCompanyDepartments.Text = "&Departments...";
            this.mnuCompanyDepartments.Click += new System.EventHandler(this.mnuCompanyDepartments_Click);
            // 
            // mnuCompanyDivisions
            // 
            this.mnuCompanyDivisions.Index = 2;
            this.mnuCompanyDivisions.Text = "Di&visions...";
            this.mnuCompanyDivisions.Click += new System.EventHandler(this.mnuCompanyDivisions_Click);
            // 
            // mnuCompanyLocations
            // 
            this.mnuCompanyLocations.Index = 3;
            this.mnuCompanyLocations.Text = "&Locations...";
            this.mnuCompanyLocations.Click += new System.EventHandler(this.mnuCompanyLocations_Click);
            // 
            // mnuHolidays3
            // 
            this.mnuHolidays3.Index = 4;
            this.mnuHolidays3.Text = "&Holidays...";
            this.mnuHolidays3.Click += new System.EventHandler(this.mnuHolidays_Click);
            // 
            // mnuCompanyShifts
            // 
            this.mnuCompanyShifts.Index = 5;
            this.mnuCompanyShifts.Text = "&Shifts...";
            this.mnuCompanyShifts.Click += new System.EventHandler(this.mnuCompanyShifts_Click);
            // 
            // mnuPositions
            // 
            this.mnuPositions.Index = 6;
            this.mnuPositions.Text = "&Positions...";
            this.mnuPositions.Click += new System.EventHandler(this.mnuPositions_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 7;
            this.menuItem8.Text = "-";
            // 
            // mnuCompanyChoices
            // 
            this.mnuCompanyChoices.Index = 8;
            this.mnuCompanyChoices.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuCompanyCertifications,
            this.mnuEmployeeReviewRatingChoices,
            this.mnuEmployeeReviewTypes,
            this.mnuEmployeeSuccessionStages,
            this.mnuChecklistExit,
            this.mnuCompanySkills,
            this.mnuCompanyTests,
            this.mnuCompanyTrainings,
            this.mnuCompanyUnions,
            this.menuItem129,
            this.mnuCompanyRaces,
            this.mnuCompanyChoicesCategories,
            this.mnuCompanyI9Statuses,
            this.mnuCompanyMaritalStatuses});
            this.mnuCompanyChoices.Text = "Choices";
            // 
            // mnuCompanyCertifications
            // 
            this.mnuCompanyCertifications.Index = 0;
            this.mnuCompanyCertifications.Text = "Certification Choices...";
            this.mnuCompanyCertifications.Click += new System.EventHandler(this.mnuCompanyCertifications_Click);
            // 
            // mnuEmployeeReviewRatingChoices
            // 
            this.mnuEmployeeReviewRatingChoices.Index = 1;
            this.mnuEmployeeReviewRatingChoices.Text = "Employee Review Rating Choices...";
            this.mnuEmployeeReviewRatingChoices.Click += new System.EventHandler(this.mnuEmployeeReviewRatingChoices_Click);
            // 
            // mnuEmployeeReviewTypes
            // 
            this.mnuEmployeeReviewTypes.Index = 2;
            this.mnuEmployeeReviewTypes.Text = "Employee Review Types...";
            this.mnuEmployeeReviewTypes.Click += new System.EventHandler(this.mnuEmployeeReviewTypes_Click);
            // 
            // mnuEmployeeSuccessionStages
            // 
            this.mnuEmployeeSuccessionStages.Index = 3;
            this.mnuEmployeeSuccessionStages.Text = "Employee Succession Stages...";
            this.mnuEmployeeSuccessionStages.Click += new System.EventHandler(this.mnuEmployeeSuccessionStages_Click);
            // 
            // mnuChecklistExit
            // 
            this.mnuChecklistExit.Index = 4;
            this.mnuChecklistExit.Text = "&Exit Interview Checklist...";
            this.mnuChecklistExit.Click += new System.EventHandler(this.mnuChecklistExit_Click);
            // 
            // mnuCompanySkills
            // 
            this.mnuCompanySkills.Index = 5;
            this.mnuCompanySkills.Text = "S&kill Choices...";
            this.mnuCompanySkills.Click += new System.EventHandler(this.mnuCompanySkills_Click);
            // 
            // mnuCompanyTests
            // 
            this.mnuCompanyTests.Index = 6;
            this.mnuCompanyTests.Text = "&Test Choices...";
            this.mnuCompanyTests.Click += new System.EventHandler(this.mnuCompanyTests_Click);
            // 
            // mnuCompanyTrainings
            // 
            this.mnuCompanyTrainings.Index = 7;
            this.mnuCompanyTrainings.Text = "Training Courses...";
            this.mnuCompanyTrainings.Click += new System.EventHandler(this.mnuCompanyTrainings_Click);
            // 
            // mnuCompanyUnions
            // 
            this.mnuCompanyUnions.Index = 8;
            this.mnuCompanyUnions.Text = "Unions...";
            this.mnuCompanyUnions.Click += new System.EventHandler(this.mnuCompanyUnions_Click);
            // 
            // menuItem129
            // 
            this.menuItem129.Index = 9;
            this.menuItem129.Text = "-";
            // 
            // mnuCompanyRaces
            // 
            this.mnuCompanyRaces.Index = 10;
            this.mnuCompanyRaces.Text = "EEOC &Race Choices...";
            this.mnuCompanyRaces.Click += new System.EventHandler(this.mnuCompanyRaces_Click);
            // 
            // mnuCompanyChoicesCategories
            // 
            this.mnuCompanyChoicesCategories.Index = 11;
            this.mnuCompanyChoicesCategories.Text = "EEOC Job Category Choices...";
            this.mnuCompanyChoicesCategories.Click += new System.EventHandler(this.mnuCompanyChoicesCategories_Click);
            // 
            // mnuCompanyI9Statuses
            // 
            this.mnuCompanyI9Statuses.Index = 12;
            this.mnuCompanyI9Statuses.Text = "Form &I-9 Status Choices...";
            this.mnuCompanyI9Statuses.Click += new System.EventHandler(this.mnuCompanyI9Statuses_Click);
            // 
            // mnuCompanyMaritalStatuses
            // 
            this.mnuCompanyMaritalStatuses.Index = 13;
            this.mnuCompanyMaritalStatuses.Text = "Marital Status Choices...";
            this.mnuCompanyMaritalStatuses.Click += new System.EventHandler(this.mnuCompanyMaritalStatuses_Click);
            // 
            // mnuCompanySettings
            // 
            this.mnuCompanySettings.Index = 9;
            this.mnuCompanySettings.Text = "Settings...";
            this.mnuCompanySettings.Click += new System.EventHandler(this.mnuCompanySettings_Click);
            // 
            // mnuSecurityUsers
            // 
            this.mnuSecurityUsers.Index = 10;
            this.mnuSecurityUsers.Text = "Security...";
            this.mnuSecurityUsers.Click += new System.EventHandler(this.mnuSecurityUsers_Click);
            // 
            // mnuPreExportSeparator
            // 
            this.mnuPreExportSeparator.Index = 11;
            this.mnuPreExportSeparator.Text = "-";
            // 
            // mnuExport
            // 
            this.mnuExport.Index = 12;
            this.mnuExport.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuExportSep,
            this.mnuExportAdd});
            this.mnuExport.Text = "Export";
            // 
            // mnuExportSep
            // 
            this.mnuExportSep.Index = 0;
            this.mnuExportSep.Text = "-";
            // 
            // mnuExportAdd
            // 
            this.mnuExportAdd.Index = 1;
            this.mnuExportAdd.Text = "Customize Export Interfaces...";
            this.mnuExportAdd.Click += new System.EventHandler(this.mnuExportAdd_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 13;
            this.menuItem7.Text = "&Import Employees...";
            this.menuItem7.Click += new System.EventHandler(this.mnuImport_Click);
            // 
            // menuItem21
            // 
            this.menuItem21.Index = 2;
            this.menuItem21.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuViewPeopleExplorer,
            this.mnuQuickToolbar});
            this.menuItem21.Text = "&View";
            // 
            // mnuViewPeopleExplorer
            // 
            this.mnuViewPeopleExplorer.Index = 0;
            this.mnuViewPeopleExplorer.Text = "&People Explorer";
            this.mnuViewPeopleExplorer.Click += new System.EventHandler(this.mnuViewPeopleExplorer_Click);
            // 
            // mnuQuickToolbar
            // 
            this.mnuQuickToolbar.Checked = true;
            this.mnuQuickToolbar.Index = 1;
            this.mnuQuickToolbar.Text = "&Instant Toolbar";
            this.mnuQuickToolbar.Click += new System.EventHandler(this.mnuQuickToolbar_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 3;
            this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuListTasks,
            this.mnuTasksAdd,
            this.mnuRemindersEnable,
            this.menuItem77,
            this.mnuTaskReport2});
            this.menuItem2.Text = "&Tasks";
            // 
            // mnuListTasks
            // 
            this.mnuListTasks.Index = 0;
            this.mnuListTasks.Text = "&List Tasks...";
            this.mnuListTasks.Click += new System.EventHandler(this.mnuListTasks_Click);
            // 
            // mnuTasksAdd
            // 
            this.mnuTasksAdd.Index = 1;
            this.mnuTasksAdd.Text = "&Add Task...";
            this.mnuTasksAdd.Click += new System.EventHandler(this.mnuTasksAdd_Click);
            // 
            // mnuRemindersEnable
            // 
            this.mnuRemindersEnable.Index = 2;
            this.mnuRemindersEnable.Text = "Enable / Disable Automatic &Reminders...";
            this.mnuRemindersEnable.Click += new System.EventHandler(this.mnuRemindersEnable_Click);
            // 
            // menuItem77
            // 
            this.menuItem77.Index = 3;
            this.menuItem77.Text = "-";
            // 
            // mnuTaskReport2
            // 
            this.mnuTaskReport2.Index = 4;
            this.mnuTaskReport2.Text = "Tasks &Report...";
            this.mnuTaskReport2.Click += new System.EventHandler(this.mnuTasksReport_Click);
            // 
            // mnuEmployees
            // 
            this.mnuEmployees.Index = 4;
            this.mnuEmployees.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuEmployeesFindPerson,
            this.mnuEmployeeTable,
            this.mnuEmployeesAdd,
            this.menuItem278,
            this.mnuMailMerge,
            this.mnuOpenFolder,
            this.mnuCopyFolderToClipboard,
            this.menuItem13,
            this.mnuExport2,
            this.mnuImport,
            this.menuItem12});
            this.mnuEmployees.Text = "&Employees";
            // 
            // mnuEmployeesFindPerson
            // 
            this.mnuEmployeesFindPerson.Index = 0;
            this.mnuEmployeesFindPerson.Text = "&People Search...";
            this.mnuEmployeesFindPerson.Click += new System.EventHandler(this.OpenFindPersonForm);
            // 
            // mnuEmployeeTable
            // 
            this.mnuEmployeeTable.Index = 1;
            this.mnuEmployeeTable.Text = "People Grid...";
            this.mnuEmployeeTable.Click += new System.EventHandler(this.mnuEmployeeTable_Click);
            // 
            // mnuEmployeesAdd
            // 
            this.mnuEmployeesAdd.Index = 2;
            this.mnuEmployeesAdd.Text = "&Add Employee...";
            this.mnuEmployeesAdd.Click += new System.EventHandler(this.AddEmployee);
            // 
            // menuItem278
            // 
            this.menuItem278.Index = 3;
            this.menuItem278.Text = "-";
            // 
            // mnuMailMerge
            // 
            this.mnuMailMerge.Index = 4;
            this.mnuMailMerge.Text = "&Mail Merge...";
            this.mnuMailMerge.Click += new System.EventHandler(this.MailMerge);
            // 
            // mnuOpenFolder
            // 
            this.mnuOpenFolder.Index = 5;
            this.mnuOpenFolder.Text = "&Open HR Folder...";
            this.mnuOpenFolder.Click += new System.EventHandler(this.mnuOpenFolder_Click);
            // 
            // mnuCopyFolderToClipboard
            // 
            this.mnuCopyFolderToClipboard.Index = 6;
            this.mnuCopyFolderToClipboard.Text = "&Copy HR Folder Path to Clipboard";
            this.mnuCopyFolderToClipboard.Click += new System.EventHandler(this.mnuCopyFolderToClipboard_Click);
            // 
            // menuItem13
            // 
            this.menuItem13.Index = 7;
            this.menuItem13.Text = "-";
            // 
            // mnuExport2
            // 
            this.mnuExport2.Index = 8;
            this.mnuExport2.Text = "&Export";
            // 
            // mnuImport
            // 
            this.mnuImport.Index = 9;
            this.mnuImport.Text = "&Import Employees...";
            this.mnuImport.Click += new System.EventHandler(this.mnuImport_Click);
            // 
            // menuItem12
            // 
            this.menuItem12.Index = 10;
            this.menuItem12.Text = "-";
            // 
            // mnuLeave
            // 
            this.mnuLeave.Index = 5;
            this.mnuLeave.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuLeaveSetupWizard,
            this.mnuLeaveGrid,
            this.mnuLeaveForOneEmployee,
            this.menuItem34,
            this.mnuLeaveSchedulePaid,
            this.mnuTardinessRecord,
            this.mnuFMLAAdd,
            this.mnuLeaveAdjust,
            this.mnuLeaveMailMerge,
            this.menuItem92,
            this.mnuLeaveTypes,
            this.mnuLeavePlans,
            this.mnuHolidays2,
            this.mnuLeaveFMLAEvents,
            this.mnuLeaveReportSeparator});
            this.mnuLeave.Text = "&Leave";
            // 
            // mnuLeaveSetupWizard
            // 
            this.mnuLeaveSetupWizard.Index = 0;
            this.mnuLeaveSetupWizard.Text = "Leave &Setup Wizard...";
            this.mnuLeaveSetupWizard.Click += new System.EventHandler(this.mnuLeaveSetupWizard_Click);
            // 
            // mnuLeaveGrid
            // 
            this.mnuLeaveGrid.Index = 1;
            this.mnuLeaveGrid.Text = "Leave &Grid...";
            this.mnuLeaveGrid.Click += new System.EventHandler(this.mnuLeaveGrid_Click);
            // 
            // mnuLeaveForOneEmployee
            // 
            this.mnuLeaveForOneEmployee.Index = 2;
            this.mnuLeaveForOneEmployee.Text = "Leave for One Employee...";
            this.mnuLeaveForOneEmployee.Click += new System.EventHandler(this.mnuLeaveForOneEmployee_Click);
            // 
            // menuItem34
            // 
            this.menuItem34.Index = 3;
            this.menuItem34.Text = "-";
            // 
            // mnuLeaveSchedulePaid
            // 
            this.mnuLeaveSchedulePaid.Index = 4;
            this.mnuLeaveSchedulePaid.Text = "&Schedule / Check Available Leave...";
            this.mnuLeaveSchedulePaid.Click += new System.EventHandler(this.mnuLeaveSchedulePaid_Click);
            // 
            // mnuTardinessRecord
            // 
            this.mnuTardinessRecord.Index = 5;
            this.mnuTardinessRecord.Text = "&Record Tardiness...";
            this.mnuTardinessRecord.Click += new System.EventHandler(this.mnuTardinessRecord_Click);
            // 
            // mnuFMLAAdd
            // 
            this.mnuFMLAAdd.Index = 6;
            this.mnuFMLAAdd.Text = "Schedule / Check Available FMLA...";
            this.mnuFMLAAdd.Click += new System.EventHandler(this.mnuFMLAAdd_Click);
            // 
            // mnuLeaveAdjust
            // 
            this.mnuLeaveAdjust.Index = 7;
            this.mnuLeaveAdjust.Text = "Adjust Accumulated Leave...";
            this.mnuLeaveAdjust.Click += new System.EventHandler(this.mnuLeaveAdjust_Click);
            // 
            // mnuLeaveMailMerge
            // 
            this.mnuLeaveMailMerge.Index = 8;
            this.mnuLeaveMailMerge.Text = "&Mail Merge...";
            this.mnuLeaveMailMerge.Click += new System.EventHandler(this.MailMerge);
            // 
            // menuItem92
            // 
            this.menuItem92.Index = 9;
            this.menuItem92.Text = "-";
            // 
            // mnuLeaveTypes
            // 
            this.mnuLeaveTypes.Index = 10;
            this.mnuLeaveTypes.Text = "&Types of Leave...";
            this.mnuLeaveTypes.Click += new System.EventHandler(this.mnuLeaveTypes_Click);
            // 
            // mnuLeavePlans
            // 
            this.mnuLeavePlans.Index = 11;
            this.mnuLeavePlans.Text = "Leave &Accrual Plans...";
            this.mnuLeavePlans.Click += new System.EventHandler(this.mnuLeavePlans_Click);
            // 
            // mnuHolidays2
            // 
            this.mnuHolidays2.Index = 12;
            this.mnuHolidays2.Text = "&Holidays...";
            this.mnuHolidays2.Click += new System.EventHandler(this.mnuHolidays_Click);
            // 
            // mnuLeaveFMLAEvents
            // 
            this.mnuLeaveFMLAEvents.Index = 13;
            this.mnuLeaveFMLAEvents.Text = "FMLA &Qualifying Events...";
            this.mnuLeaveFMLAEvents.Click += new System.EventHandler(this.mnuLeaveFMLAEvents_Click);
            // 
            // mnuLeaveReportSeparator
            // 
            this.mnuLeaveReportSeparator.Index = 14;
            this.mnuLeaveReportSeparator.Text = "-";
            // 
            // menuItem64
            // 
            this.menuItem64.Index = 6;
            this.menuItem64.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuManyTimecards,
            this.mnuTimecardsFind,
            this.mnuExport3,
            this.menuItem97,
            this.mnuTimecardDetailReport2,
            this.mnuTimecardSummaryReport2});
            this.menuItem64.Text = "&Timecards";
            // 
            // mnuManyTimecards
            // 
            this.mnuManyTimecards.Index = 0;
            this.mnuManyTimecards.Text = "&Enter Timecards for Many Employees...";
            this.mnuManyTimecards.Click += new System.EventHandler(this.mnuManyTimecards_Click);
            // 
            // mnuTimecardsFind
            // 
            this.mnuTimecardsFind.Index = 1;
            this.mnuTimecardsFind.Text = "Enter/E&dit Timecards for One Employee...";
            this.mnuTimecardsFind.Click += new System.EventHandler(this.mnuTimecardsFind_Click);
            // 
            // mnuExport3
            // 
            this.mnuExport3.Index = 2;
            this.mnuExport3.Text = "&Export";
            // 
            // menuItem97
            // 
            this.menuItem97.Index = 3;
            this.menuItem97.Text = "-";
            // 
            // mnuTimecardDetailReport2
            // 
            this.mnuTimecardDetailReport2.Index = 4;
            this.mnuTimecardDetailReport2.Text = "Timecard Detail for Employee Report...";
            this.mnuTimecardDetailReport2.Click += new System.EventHandler(this.mnuTimeCardDetail_Click);
            // 
            // mnuTimecardSummaryReport2
            // 
            this.mnuTimecardSummaryReport2.Index = 5;
            this.mnuTimecardSummaryReport2.Text = "Timecard Summary Report...";
            this.mnuTimecardSummaryReport2.Click += new System.EventHandler(this.mnuTimeCardSummary_Click);
            // 
            // mnuBenefits
            // 
            this.mnuBenefits.Index = 7;
            this.mnuBenefits.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuBenefitsGrid,
            this.mnuBenefitsFind,
            this.mnuBenefitsCOBRA,
            this.mnuBenefitsMailMerge,
            this.menuItem360,
            this.mnuBenefitsList,
            this.mnuBenefitsAddStandard,
            this.mnuBenefitsAddTDRP,
            this.menuItem127,
            this.menuItem265});
            this.mnuBenefits.Text = "&Benefits";
            // 
            // mnuBenefitsGrid
            // 
            this.mnuBenefitsGrid.Index = 0;
            this.mnuBenefitsGrid.Text = "Benefits Grid...";
            this.mnuBenefitsGrid.Click += new System.EventHandler(this.mnuBenefitsGrid_Click);
            // 
            // mnuBenefitsFind
            // 
            this.mnuBenefitsFind.Index = 1;
            this.mnuBenefitsFind.Text = "Benefit Selections for One Employee...";
            this.mnuBenefitsFind.Click += new System.EventHandler(this.mnuBenefitsFind_Click);
            // 
            // mnuBenefitsCOBRA
            // 
            this.mnuBenefitsCOBRA.Index = 2;
            this.mnuBenefitsCOBRA.Text = "Enroll Employee in &COBRA...";
            this.mnuBenefitsCOBRA.Click += new System.EventHandler(this.mnuBenefitsCOBRA_Click);
            // 
            // mnuBenefitsMailMerge
            // 
            this.mnuBenefitsMailMerge.Index = 3;
            this.mnuBenefitsMailMerge.Text = "&Mail Merge Letter...";
            this.mnuBenefitsMailMerge.Click += new System.EventHandler(this.MailMerge);
            // 
            // menuItem360
            // 
            this.menuItem360.Index = 4;
            this.menuItem360.Text = "-";
            // 
            // mnuBenefitsList
            // 
            this.mnuBenefitsList.Index = 5;
            this.mnuBenefitsList.Text = "&List Benefits...";
            this.mnuBenefitsList.Click += new System.EventHandler(this.mnuBenefitsList_Click);
            // 
            // mnuBenefitsAddStandard
            // 
            this.mnuBenefitsAddStandard.Index = 6;
            this.mnuBenefitsAddStandard.Text = "&Add Standard Benefit...";
            this.mnuBenefitsAddStandard.Click += new System.EventHandler(this.mnuBenefitsAddStandard_Click);
            // 
            // mnuBenefitsAddTDRP
            // 
            this.mnuBenefitsAddTDRP.Index = 7;
            this.mnuBenefitsAddTDRP.Text = "A&dd Tax-Deferred Retirement Plan...";
            this.mnuBenefitsAddTDRP.Click += new System.EventHandler(this.mnuBenefitsAddTDRP_Click);
            // 
            // menuItem127
            // 
            this.menuItem127.Index = 8;
            this.menuItem127.Text = "Open &HR Folder...";
            this.menuItem127.Click += new System.EventHandler(this.mnuOpenFolder_Click);
            // 
            // menuItem265
            // 
            this.menuItem265.Index = 9;
            this.menuItem265.Text = "-";
            // 
            // menuItem237
            // 
            this.menuItem237.Index = 8;
            this.menuItem237.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuEquipmentList,
            this.mnuEquipmentAdd,
            this.menuItem251,
            this.mnuEquipmentReport});
            this.menuItem237.Text = "E&quipment";
            // 
            // mnuEquipmentList
            // 
            this.mnuEquipmentList.Index = 0;
            this.mnuEquipmentList.Text = "&List Equipment...";
            this.mnuEquipmentList.Click += new System.EventHandler(this.ListEquipment);
            // 
            // mnuEquipmentAdd
            // 
            this.mnuEquipmentAdd.Index = 1;
            this.mnuEquipmentAdd.Text = "&Add Equipment...";
            this.mnuEquipmentAdd.Click += new System.EventHandler(this.mnuEquipmentAdd_Click);
            // 
            // menuItem251
            // 
            this.menuItem251.Index = 2;
            this.menuItem251.Text = "-";
            // 
            // mnuEquipmentReport
            // 
            this.mnuEquipmentReport.Index = 3;
            this.mnuEquipmentReport.Text = "Equipment &Report...";
            this.mnuEquipmentReport.Click += new System.EventHandler(this.OpenEquipmentReport);
            // 
            // mnuReports
            // 
            this.mnuReports.Index = 9;
            this.mnuReports.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuReportEquipment,
            this.mnuRoster,
            this.mnuTasksReport,
            this.mnuHolidaysReports,
            this.menuItem193,
            this.mnuReportsEmployeeProfile,
            this.mnuEmployeeDetail,
            this.menuItem4,
            this.mnuReportTabular,
            this.menuItem131,
            this.menuItem258,
            this.mnuBenefitReports,
            this.mnuLeaveReports,
            this.mnuFMLAReports,
            this.menuItem112,
            this.menuItem213,
            this.menuItem229,
            this.menuItem73,
            this.menuItem139,
            this.menuItem75,
            this.menuItem141,
            this.mnuImmigration});
            this.mnuReports.Text = "Re&ports";
            // 
            // mnuReportEquipment
            // 
            this.mnuReportEquipment.Index = 0;
            this.mnuReportEquipment.Text = "E&quipment...";
            this.mnuReportEquipment.Click += new System.EventHandler(this.OpenEquipmentReport);
            // 
            // mnuRoster
            // 
            this.mnuRoster.Index = 1;
            this.mnuRoster.Text = "&Roster...";
            this.mnuRoster.Click += new System.EventHandler(this.mnuRoster_Click);
            // 
            // mnuTasksReport
            // 
            this.mnuTasksReport.Index = 2;
            this.mnuTasksReport.Text = "&Tasks and Reminders...";
            this.mnuTasksReport.Click += new System.EventHandler(this.mnuTasksReport_Click);
            // 
            // mnuHolidaysReports
            // 
            this.mnuHolidaysReports.Index = 3;
            this.mnuHolidaysReports.Text = "Holidays...";
            this.mnuHolidaysReports.Click += new System.EventHandler(this.mnuHolidaysReports_Click);
            // 
            // menuItem193
            // 
            this.menuItem193.Index = 4;
            this.menuItem193.Text = "-";
            // 
            // mnuReportsEmployeeProfile
            // 
            this.mnuReportsEmployeeProfile.Index = 5;
            this.mnuReportsEmployeeProfile.Text = "Employee Profile...";
            this.mnuReportsEmployeeProfile.Click += new System.EventHandler(this.mnuReportsEmployeeProfile_Click);
            // 
            // mnuEmployeeDetail
            // 
            this.mnuEmployeeDetail.Index = 6;
            this.mnuEmployeeDetail.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuAttendanceHistory,
            this.mnuReportsBenefitEnrollment,
            this.mnuEmployeeDetailCommunication,
            this.mnuEmployeeDetailCompensationHistory,
            this.mnuEmployeeDetailEducationCertification,
            this.mnuEquipmentCheckedOut,
            this.menuItem324,
            this.mnuReportsFMLAHistoryForEmployee,
            this.mnuEmployeeDetailImmigration,
            this.mnuEmployeeDetailSkills,
            this.mnuEmployeeDetailSuccessionPlanning,
            this.mnuEmployeeDetailTest,
            this.mnuEmployeeDetailTimecardSummary,
            this.mnuEmployeeDetailTimecardDetail,
            this.mnuEmployeeDetailTraining,
            this.mnuEmployeeDetailUnion});
            this.mnuEmployeeDetail.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            this.mnuEmployeeDetail.Text = "E&mployee Detail";
            // 
            // mnuAttendanceHistory
            // 
            this.mnuAttendanceHistory.Index = 0;
            this.mnuAttendanceHistory.Text = "&Attendance History for Employee...";
            this.mnuAttendanceHistory.Click += new System.EventHandler(this.mnuAttendanceHistory_Click);
            // 
            // mnuReportsBenefitEnrollment
            // 
            this.mnuReportsBenefitEnrollment.Index = 1;
            this.mnuReportsBenefitEnrollment.Text = "&Benefit Enrollment for Employee...";
            this.mnuReportsBenefitEnrollment.Click += new System.EventHandler(this.mnu1EmployeeBenefit_Click);
            // 
            // mnuEmployeeDetailCommunication
            // 
            this.mnuEmployeeDetailCommunication.Index = 2;
            this.mnuEmployeeDetailCommunication.Text = "Co&mmunication regarding Employee...";
            this.mnuEmployeeDetailCommunication.Click += new System.EventHandler(this.mnuEmployeeDetailCommunication_Click);
            // 
            // mnuEmployeeDetailCompensationHistory
            // 
            this.mnuEmployeeDetailCompensationHistory.Index = 3;
            this.mnuEmployeeDetailCompensationHistory.Text = "Compensation History for Employee...";
            this.mnuEmployeeDetailCompensationHistory.Click += new System.EventHandler(this.mnuEmployeeDetailCompensationHistory_Click);
            // 
            // mnuEmployeeDetailEducationCertification
            // 
            this.mnuEmployeeDetailEducationCertification.Index = 4;
            this.mnuEmployeeDetailEducationCertification.Text = "&Education and Certifications for Employee...";
            this.mnuEmployeeDetailEducationCertification.Click += new System.EventHandler(this.mnuEmployeeDetailEducationCertification_Click);
            // 
            // mnuEquipmentCheckedOut
            // 
            this.mnuEquipmentCheckedOut.Index = 5;
            this.mnuEquipmentCheckedOut.Text = "E&quipment Checked Out by Employee...";
            this.mnuEquipmentCheckedOut.Click += new System.EventHandler(this.mnuEquipmentCheckedOut_Click);
            // 
            // menuItem324
            // 
            this.menuItem324.Index = 6;
            this.menuItem324.Text = "E&xit Checklist for Employee...";
            this.menuItem324.Click += new System.EventHandler(this.mnuReportsExitInterviewForEmployee);
            // 
            // mnuReportsFMLAHistoryForEmployee
            // 
            this.mnuReportsFMLAHistoryForEmployee.Index = 7;
            this.mnuReportsFMLAHistoryForEmployee.Text = "&FMLA History for Employee...";
            this.mnuReportsFMLAHistoryForEmployee.Click += new System.EventHandler(this.mnuEmployeeFMLAHistory_Click);
            // 
            // mnuEmployeeDetailImmigration
            // 
            this.mnuEmployeeDetailImmigration.Index = 8;
            this.mnuEmployeeDetailImmigration.Text = "I&mmigration Status for Employee...";
            this.mnuEmployeeDetailImmigration.Click += new System.EventHandler(this.mnuEmployeeDetailImmigration_Click);
            // 
            // mnuEmployeeDetailSkills
            // 
            this.mnuEmployeeDetailSkills.Index = 9;
            this.mnuEmployeeDetailSkills.Text = "Skills for Employee...";
            this.mnuEmployeeDetailSkills.Click += new System.EventHandler(this.mnuEmployeeDetailSkills_Click);
            // 
            // mnuEmployeeDetailSuccessionPlanning
            // 
            this.mnuEmployeeDetailSuccessionPlanning.Index = 10;
            this.mnuEmployeeDetailSuccessionPlanning.Text = "Succession Planning for Employee...";
            this.mnuEmployeeDetailSuccessionPlanning.Click += new System.EventHandler(this.mnuEmployeeDetailSuccessionPlanning_Click);
            // 
            // mnuEmployeeDetailTest
            // 
            this.mnuEmployeeDetailTest.Index = 11;
            this.mnuEmployeeDetailTest.Text = "Test Results for Employee...";
            this.mnuEmployeeDetailTest.Click += new System.EventHandler(this.mnuEmployeeDetailTest_Click);
            // 
            // mnuEmployeeDetailTimecardSummary
            // 
            this.mnuEmployeeDetailTimecardSummary.Index = 12;
            this.mnuEmployeeDetailTimecardSummary.Text = "Timecard Summary for Employee...";
            this.mnuEmployeeDetailTimecardSummary.Click += new System.EventHandler(this.mnuEmployeeDetailTimecardSummary_Click);
            // 
            // mnuEmployeeDetailTimecardDetail
            // 
            this.mnuEmployeeDetailTimecardDetail.Index = 13;
            this.mnuEmployeeDetailTimecardDetail.Text = "Timecard Detail for Employee...";
            this.mnuEmployeeDetailTimecardDetail.Click += new System.EventHandler(this.mnuEmployeeDetailTimecardDetail_Click);
            // 
            // mnuEmployeeDetailTraining
            // 
            this.mnuEmployeeDetailTraining.Index = 14;
            this.mnuEmployeeDetailTraining.Text = "Training for Employee...";
            this.mnuEmployeeDetailTraining.Click += new System.EventHandler(this.mnuEmployeeDetailTraining_Click);
            // 
            // mnuEmployeeDetailUnion
            // 
            this.mnuEmployeeDetailUnion.Index = 15;
            this.mnuEmployeeDetailUnion.Text = "Union Membership for Employee...";
            this.mnuEmployeeDetailUnion.Click += new System.EventHandler(this.mnuEmployeeDetailUnion_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 7;
            this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuTurnoverSummary,
            this.menuItem231,
            this.mnuSuccessionSummary,
            this.mnuSuccessionItemization,
            this.menuItem37,
            this.mnuReportCountByManager,
            this.mnuReportCountByDepartment,
            this.mnuReportCountByDivision,
            this.mnuReportCountByLocation});
            this.menuItem4.Text = "Employment";
            // 
            // mnuTurnoverSummary
            // 
            this.mnuTurnoverSummary.Index = 0;
            this.mnuTurnoverSummary.Text = "&Turnover Summary...";
            this.mnuTurnoverSummary.Click += new System.EventHandler(this.mnuTurnoverSummary_Click);
            // 
            // menuItem231
            // 
            this.menuItem231.Index = 1;
            this.menuItem231.Text = "EEO-1...";
            this.menuItem231.Click += new System.EventHandler(this.mnuReportsEEO);
            // 
            // mnuSuccessionSummary
            // 
            this.mnuSuccessionSummary.Index = 2;
            this.mnuSuccessionSummary.Text = "&Succession Summary...";
            this.mnuSuccessionSummary.Click += new System.EventHandler(this.mnuSuccessionSummary_Click);
            // 
            // mnuSuccessionItemization
            // 
            this.mnuSuccessionItemization.Index = 3;
            this.mnuSuccessionItemization.Text = "Succession Itemization...";
            this.mnuSuccessionItemization.Click += new System.EventHandler(this.mnuSuccessionItemization_Click);
            // 
            // menuItem37
            // 
            this.menuItem37.Index = 4;
            this.menuItem37.Text = "-";
            // 
            // mnuReportCountByManager
            // 
            this.mnuReportCountByManager.Index = 5;
            this.mnuReportCountByManager.Text = "Count of Active Employees under Each &Manager...";
            this.mnuReportCountByManager.Click += new System.EventHandler(this.mnuReportCountByManager_Click);
            // 
            // mnuReportCountByDepartment
            // 
            this.mnuReportCountByDepartment.Index = 6;
            this.mnuReportCountByDepartment.Text = "Count of Active Employees in Each &Department...";
            this.mnuReportCountByDepartment.Click += new System.EventHandler(this.mnuReportCountByDepartment_Click);
            // 
            // mnuReportCountByDivision
            // 
            this.mnuReportCountByDivision.Index = 7;
            this.mnuReportCountByDivision.Text = "Count of Active Employees in Each Di&vision...";
            this.mnuReportCountByDivision.Click += new System.EventHandler(this.mnuReportCountByDivision_Click);
            // 
            // mnuReportCountByLocation
            // 
            this.mnuReportCountByLocation.Index = 8;
            this.mnuReportCountByLocation.Text = "Count of Active Employees at Each &Location...";
            this.mnuReportCountByLocation.Click += new System.EventHandler(this.mnuReportCountByLocation_Click);
            // 
            // mnuReportTabular
            // 
            this.mnuReportTabular.Index = 8;
            this.mnuReportTabular.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuReportTabularSep,
            this.mnuReportTabularAdd});
            this.mnuReportTabular.Text = "Custom Tabular Reports";
            // 
            // mnuReportTabularSep
            // 
            this.mnuReportTabularSep.Index = 0;
            this.mnuReportTabularSep.Text = "-";
            // 
            // mnuReportTabularAdd
            // 
            this.mnuReportTabularAdd.Index = 1;
            this.mnuReportTabularAdd.Text = "Customize Tabular Report...";
            this.mnuReportTabularAdd.Click += new System.EventHandler(this.mnuReportTabularAdd_Click);
            // 
            // menuItem131
            // 
            this.menuItem131.Index = 9;
            this.menuItem131.Text = "-";
            // 
            // menuItem258
            // 
            this.menuItem258.Index = 10;
            this.menuItem258.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuReportCurrentCompensation,
            this.mnuCompensationHistoryEmployee});
            this.menuItem258.Text = "&Compensation";
            // 
            // mnuReportCurrentCompensation
            // 
            this.mnuReportCurrentCompensation.Index = 0;
            this.mnuReportCurrentCompensation.Text = "&Compensation for Employees...";
            this.mnuReportCurrentCompensation.Click += new System.EventHandler(this.mnuReportCurrentCompensation_Click);
            // 
            // mnuCompensationHistoryEmployee
            // 
            this.mnuCompensationHistoryEmployee.Index = 1;
            this.mnuCompensationHistoryEmployee.Text = "Compensation &History for Employee...";
            this.mnuCompensationHistoryEmployee.Click += new System.EventHandler(this.mnuCompensationHistoryEmployee_Click);
            // 
            // mnuBenefitReports
            // 
            this.mnuBenefitReports.Index = 11;
            this.mnuBenefitReports.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuReportListBenefits,
            this.menuItem291,
            this.mnu1EmployeeBenefit,
            this.mnuReportCOBRAEnrollment});
            this.mnuBenefitReports.Text = "&Benefits";
            // 
            // mnuReportListBenefits
            // 
            this.mnuReportListBenefits.Index = 0;
            this.mnuReportListBenefits.Text = "&List of Benefits...";
            this.mnuReportListBenefits.Click += new System.EventHandler(this.mnuReportListBenefits_Click);
            // 
            // menuItem291
            // 
            this.menuItem291.Index = 1;
            this.menuItem291.Text = "List of &Participants in One Benefit...";
            this.menuItem291.Click += new System.EventHandler(this.mnuReportBenefitSelections2_Click);
            // 
            // mnu1EmployeeBenefit
            // 
            this.mnu1EmployeeBenefit.Index = 2;
            this.mnu1EmployeeBenefit.Text = "Be&nefit Enrollment for One Employee...";
            this.mnu1EmployeeBenefit.Click += new System.EventHandler(this.mnu1EmployeeBenefit_Click);
            // 
            // mnuReportCOBRAEnrollment
            // 
            this.mnuReportCOBRAEnrollment.Index = 3;
            this.mnuReportCOBRAEnrollment.Text = "&COBRA Enrollment...";
            this.mnuReportCOBRAEnrollment.Click += new System.EventHandler(this.mnuReportCOBRAEnrollment_Click);
            // 
            // mnuLeaveReports
            // 
            this.mnuLeaveReports.Index = 12;
            this.mnuLeaveReports.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuLeaveCalendar,
            this.mnuListScheduledLeave,
            this.mnuLeaveAnnualSummaryAbsence,
            this.menuItem315,
            this.menuItem293,
            this.mnuMostAbsent,
            this.mnuMostTruant,
            this.menuItem435,
            this.mnuLeaveSummaryEmployee,
            this.mnuLeaveSummaryReason,
            this.mnuLeaveSummaryManager,
            this.mnuLeaveSummaryDepartment,
            this.mnuLeaveSummaryShift,
            this.mnuLeaveSummaryLocation,
            this.mnuLeaveSummaryWeekday,
            this.mnuLeaveSummaryDivision});
            this.mnuLeaveReports.Text = "&Leave and Tardiness";
            // 
            // mnuLeaveCalendar
            // 
            this.mnuLeaveCalendar.Index = 0;
            this.mnuLeaveCalendar.Text = "Leave &Calendar...";
            this.mnuLeaveCalendar.Click += new System.EventHandler(this.mnuLeaveCalendar_Click);
            // 
            // mnuListScheduledLeave
            // 
            this.mnuListScheduledLeave.Index = 1;
            this.mnuListScheduledLeave.Text = "List of &Scheduled Leave...";
            this.mnuListScheduledLeave.Click += new System.EventHandler(this.mnuListScheduledLeave_Click);
            // 
            // mnuLeaveAnnualSummaryAbsence
            // 
            this.mnuLeaveAnnualSummaryAbsence.Index = 2;
            this.mnuLeaveAnnualSummaryAbsence.Text = "Used Leave Summary, Employee Vs Day/Week/Payroll/Month...";
            this.mnuLeaveAnnualSummaryAbsence.Click += new System.EventHandler(this.mnuLeaveAnnualAbsenceSummary_Click);
            // 
            // menuItem315
            // 
            this.menuItem315.Index = 3;
            this.menuItem315.Text = "-";
            // 
            // menuItem293
            // 
            this.menuItem293.Index = 4;
            this.menuItem293.Text = "&Attendance History for Employee...";
            this.menuItem293.Click += new System.EventHandler(this.mnuAttendanceHistory_Click);
            // 
            // mnuMostAbsent
            // 
            this.mnuMostAbsent.Index = 5;
            this.mnuMostAbsent.Text = "Most Absent Employees...";
            this.mnuMostAbsent.Click += new System.EventHandler(this.mnuMostAbsent_Click);
            // 
            // mnuMostTruant
            // 
            this.mnuMostTruant.Index = 6;
            this.mnuMostTruant.Text = "&Most Truant Employees...";
            this.mnuMostTruant.Click += new System.EventHandler(this.mnuMostTruant_Click);
            // 
            // menuItem435
            // 
            this.menuItem435.Index = 7;
            this.menuItem435.Text = "-";
            // 
            // mnuLeaveSummaryEmployee
            // 
            this.mnuLeaveSummaryEmployee.Index = 8;
            this.mnuLeaveSummaryEmployee.Text = "Used Leave Summary, Employee Vs Type of Leave...";
            this.mnuLeaveSummaryEmployee.Click += new System.EventHandler(this.mnuLeaveSummaryEmployee_Click);
            // 
            // mnuLeaveSummaryReason
            // 
            this.mnuLeaveSummaryReason.Index = 9;
            this.mnuLeaveSummaryReason.Text = "Used Leave Summary, &Reason Vs Type of Leave...";
            this.mnuLeaveSummaryReason.Click += new System.EventHandler(this.mnuLeaveSummaryReason_Click);
            // 
            // mnuLeaveSummaryManager
            // 
            this.mnuLeaveSummaryManager.Index = 10;
            this.mnuLeaveSummaryManager.Text = "Used Leave Summary, &Manager Vs Type of Leave...";
            this.mnuLeaveSummaryManager.Click += new System.EventHandler(this.mnuLeaveSummaryManager_Click);
            // 
            // mnuLeaveSummaryDepartment
            // 
            this.mnuLeaveSummaryDepartment.Index = 11;
            this.mnuLeaveSummaryDepartment.Text = "Used Leave Summary, &Department Vs Type of Leave...";
            this.mnuLeaveSummaryDepartment.Click += new System.EventHandler(this.mnuLeaveSummaryDepartment_Click);
            // 
            // mnuLeaveSummaryShift
            // 
            this.mnuLeaveSummaryShift.Index = 12;
            this.mnuLeaveSummaryShift.Text = "Used Leave Summary, &Shift Vs Type of Leave...";
            this.mnuLeaveSummaryShift.Click += new System.EventHandler(this.mnuLeaveSummaryShift_Click);
            // 
            // mnuLeaveSummaryLocation
            // 
            this.mnuLeaveSummaryLocation.Index = 13;
            this.mnuLeaveSummaryLocation.Text = "Used Leave Summary, &Location Vs Type of Leave...";
            this.mnuLeaveSummaryLocation.Click += new System.EventHandler(this.mnuLeaveSummaryLocation_Click);
            // 
            // mnuLeaveSummaryWeekday
            // 
            this.mnuLeaveSummaryWeekday.Index = 14;
            this.mnuLeaveSummaryWeekday.Text = "Used Leave Summary, Weekda&y Vs Type of Leave...";
            this.mnuLeaveSummaryWeekday.Click += new System.EventHandler(this.mnuLeaveSummaryWeekday_Click);
            // 
            // mnuLeaveSummaryDivision
            // 
            this.mnuLeaveSummaryDivision.Index = 15;
            this.mnuLeaveSummaryDivision.Text = "Used Leave Summary, Di&vision Vs Type of Leave...";
            this.mnuLeaveSummaryDivision.Click += new System.EventHandler(this.mnuLeaveSummaryDivision_Click);
            // 
            // mnuFMLAReports
            // 
            this.mnuFMLAReports.Index = 13;
            this.mnuFMLAReports.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuTopFMLAUsers,
            this.mnuEmployeeFMLAHistory,
            this.menuItem260,
            this.mnuEmployeeFMLASummary,
            this.mnuEventsFMLASummary,
            this.mnuManagerFMLASummary,
            this.mnuPositionFMLASummary,
            this.mnuDepartmentFMLASummary,
            this.mnuShiftFMLASummary,
            this.mnuLocationFMLASummary,
            this.mnuDivisionFMLASummary});
            this.mnuFMLAReports.Text = "&FMLA";
            // 
            // mnuTopFMLAUsers
            // 
            this.mnuTopFMLAUsers.Index = 0;
            this.mnuTopFMLAUsers.Text = "To&p Users of FMLA...";
            this.mnuTopFMLAUsers.Click += new System.EventHandler(this.mnuTopFMLAUsers_Click);
            // 
            // mnuEmployeeFMLAHistory
            // 
            this.mnuEmployeeFMLAHistory.Index = 1;
            this.mnuEmployeeFMLAHistory.Text = "&FMLA History for Employee...";
            this.mnuEmployeeFMLAHistory.Click += new System.EventHandler(this.mnuEmployeeFMLAHistory_Click);
            // 
            // menuItem260
            // 
            this.menuItem260.Index = 2;
            this.menuItem260.Text = "-";
            // 
            // mnuEmployeeFMLASummary
            // 
            this.mnuEmployeeFMLASummary.Index = 3;
            this.mnuEmployeeFMLASummary.Text = "Summary of FMLA by &Employee...";
            this.mnuEmployeeFMLASummary.Click += new System.EventHandler(this.mnuEmployeeFMLASummary_Click);
            // 
            // mnuEventsFMLASummary
            // 
            this.mnuEventsFMLASummary.Index = 4;
            this.mnuEventsFMLASummary.Text = "Summary of FMLA by &Qualifying Event...";
            this.mnuEventsFMLASummary.Click += new System.EventHandler(this.mnuEventsFMLASummary_Click);
            // 
            // mnuManagerFMLASummary
            // 
            this.mnuManagerFMLASummary.Index = 5;
            this.mnuManagerFMLASummary.Text = "Summary of FMLA by &Manager...";
            this.mnuManagerFMLASummary.Click += new System.EventHandler(this.mnuManagerFMLASummary_Click);
            // 
            // mnuPositionFMLASummary
            // 
            this.mnuPositionFMLASummary.Index = 6;
            this.mnuPositionFMLASummary.Text = "Summary of FMLA by &Position...";
            this.mnuPositionFMLASummary.Click += new System.EventHandler(this.mnuPositionFMLASummary_Click);
            // 
            // mnuDepartmentFMLASummary
            // 
            this.mnuDepartmentFMLASummary.Index = 7;
            this.mnuDepartmentFMLASummary.Text = "Summary of FMLA by &Department...";
            this.mnuDepartmentFMLASummary.Click += new System.EventHandler(this.mnuDepartmentFMLASummary_Click);
            // 
            // mnuShiftFMLASummary
            // 
            this.mnuShiftFMLASummary.Index = 8;
            this.mnuShiftFMLASummary.Text = "Summary of FMLA by &Shift...";
            this.mnuShiftFMLASummary.Click += new System.EventHandler(this.mnuShiftFMLASummary_Click);
            // 
            // mnuLocationFMLASummary
            // 
            this.mnuLocationFMLASummary.Index = 9;
            this.mnuLocationFMLASummary.Text = "Summary of FMLA by &Location...";
            this.mnuLocationFMLASummary.Click += new System.EventHandler(this.mnuLocationFMLASummary_Click);
            // 
            // mnuDivisionFMLASummary
            // 
            this.mnuDivisionFMLASummary.Index = 10;
            this.mnuDivisionFMLASummary.Text = "Summary of FMLA by Di&vision...";
            this.mnuDivisionFMLASummary.Click += new System.EventHandler(this.mnuDivisionFMLASummary_Click);
            // 
            // menuItem112
            // 
            this.menuItem112.Index = 14;
            this.menuItem112.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuTimeCardDetail,
            this.mnuTimecardPayroll,
            this.mnuTimeCardSummary});
            this.menuItem112.Text = "Timecards";
            // 
            // mnuTimeCardDetail
            // 
            this.mnuTimeCardDetail.Index = 0;
            this.mnuTimeCardDetail.Text = "Timecard Detail for Employee...";
            this.mnuTimeCardDetail.Click += new System.EventHandler(this.mnuTimeCardDetail_Click);
            // 
            // mnuTimecardPayroll
            // 
            this.mnuTimecardPayroll.Index = 1;
            this.mnuTimecardPayroll.Text = "Timecard Summary for Payroll...";
            this.mnuTimecardPayroll.Click += new System.EventHandler(this.mnuTimecardPayroll_Click);
            // 
            // mnuTimeCardSummary
            // 
            this.mnuTimeCardSummary.Index = 2;
            this.mnuTimeCardSummary.Text = "Timecard Summary...";
            this.mnuTimeCardSummary.Click += new System.EventHandler(this.mnuTimeCardSummary_Click);
            // 
            // menuItem213
            // 
            this.menuItem213.Index = 15;
            this.menuItem213.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuCertificationsHeldByEachEmployee,
            this.mnuListCertifiedEmployees,
            this.mnuListEmployeesExpiredCertification});
            this.menuItem213.Text = "&Certifications";
            // 
            // mnuCertificationsHeldByEachEmployee
            // 
            this.mnuCertificationsHeldByEachEmployee.Index = 0;
            this.mnuCertificationsHeldByEachEmployee.Text = "Certifications Held by Each Employee...";
            this.mnuCertificationsHeldByEachEmployee.Click += new System.EventHandler(this.mnuCertificationsHeldByEachEmployee_Click);
            // 
            // mnuListCertifiedEmployees
            // 
            this.mnuListCertifiedEmployees.Index = 1;
            this.mnuListCertifiedEmployees.Text = "&List of Employees with Selected Certification...";
            this.mnuListCertifiedEmployees.Click += new System.EventHandler(this.mnuListCertifiedEmployees_Click);
            // 
            // mnuListEmployeesExpiredCertification
            // 
            this.mnuListEmployeesExpiredCertification.Index = 2;
            this.mnuListEmployeesExpiredCertification.Text = "Certifications Expired/Nearly Expired...";
            this.mnuListEmployeesExpiredCertification.Click += new System.EventHandler(this.mnuListEmployeesExpiredCertification_Click);
            // 
            // menuItem229
            // 
            this.menuItem229.Index = 16;
            this.menuItem229.Text = "-";
            // 
            // menuItem73
            // 
            this.menuItem73.Index = 17;
            this.menuItem73.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuReportsBirthdayCalendar,
            this.mnuReportBirthdaysList});
            this.menuItem73.Text = "&Birthdays";
            // 
            // mnuReportsBirthdayCalendar
            // 
            this.mnuReportsBirthdayCalendar.Index = 0;
            this.mnuReportsBirthdayCalendar.Text = "&Birthday Calendar, One Month...";
            this.mnuReportsBirthdayCalendar.Click += new System.EventHandler(this.mnuReportsBirthdayCalendar_Click);
            // 
            // mnuReportBirthdaysList
            // 
            this.mnuReportBirthdaysList.Index = 1;
            this.mnuReportBirthdaysList.Text = "List of Birthdays...";
            this.mnuReportBirthdaysList.Click += new System.EventHandler(this.mnuReportBirthdaysList_Click);
            // 
            // menuItem139
            // 
            this.menuItem139.Index = 18;
            this.menuItem139.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuReportsReviewCalendar,
            this.mnuReportListReviews});
            this.menuItem139.Text = "Scheduled &Performance Reviews";
            // 
            // mnuReportsReviewCalendar
            // 
            this.mnuReportsReviewCalendar.Index = 0;
            this.mnuReportsReviewCalendar.Text = "Calendar of Scheduled Performance Reviews, One Month...";
            this.mnuReportsReviewCalendar.Click += new System.EventHandler(this.mnuReportsReviewCalendar_Click);
            // 
            // mnuReportListReviews
            // 
            this.mnuReportListReviews.Index = 1;
            this.mnuReportListReviews.Text = "List of Scheduled Performance Reviews...";
            this.mnuReportListReviews.Click += new System.EventHandler(this.mnuReportListReviews_Click);
            // 
            // menuItem75
            // 
            this.menuItem75.Index = 19;
            this.menuItem75.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuReportsSeniorityAnniversary,
            this.mnuReportListAnniversaries});
            this.menuItem75.Text = "&Seniority Anniversaries";
            // 
            // mnuReportsSeniorityAnniversary
            // 
            this.mnuReportsSeniorityAnniversary.Index = 0;
            this.mnuReportsSeniorityAnniversary.Text = "Seniority Anniversary Calendar, One Month...";
            this.mnuReportsSeniorityAnniversary.Click += new System.EventHandler(this.mnuReportsSeniorityAnniversary_Click);
            // 
            // mnuReportListAnniversaries
            // 
            this.mnuReportListAnniversaries.Index = 1;
            this.mnuReportListAnniversaries.Text = "List of Seniority Anniversaries...";
            this.mnuReportListAnniversaries.Click += new System.EventHandler(this.mnuReportListAnniversaries_Click);
            // 
            // menuItem141
            // 
            this.menuItem141.Index = 20;
            this.menuItem141.Text = "-";
            // 
            // mnuImmigration
            // 
            this.mnuImmigration.Index = 21;
            this.mnuImmigration.Text = "Immigration...";
            this.mnuImmigration.Click += new System.EventHandler(this.mnuImmigration_Click);
            // 
            // menuItem44
            // 
            this.menuItem44.Index = 10;
            this.menuItem44.MdiList = true;
            this.menuItem44.Text = "&Windows";
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 11;
            this.menuItem6.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuAbout,
            this.mnuHelpManual,
            this.mnuEmailSupport});
            this.menuItem6.Text = "&Help";
            // 
            // mnuAbout
            // 
            this.mnuAbout.Index = 0;
            this.mnuAbout.Text = "&About...";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // mnuHelpManual
            // 
            this.mnuHelpManual.Index = 1;
            this.mnuHelpManual.Text = "&User\'s Guide...";
            this.mnuHelpManual.Click += new System.EventHandler(this.mnuHelpManual_Click);
            // 
            // mnuEmailSupport
            // 
            this.mnuEmailSupport.Index = 2;
            this.mnuEmailSupport.Text = "&E-mail Support...";
            this.mnuEmailSupport.Click += new System.EventHandler(this.mnuEmailSupport_Click);
            // 
            // menuItem42
            // 
            this.menuItem42.Index = 12;
            this.menuItem42.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem55,
            this.menuItem154,
            this.menuItem28,
            this.menuItem160,
            this.menuItem88,
            this.menuItem209,
            this.menuItem11,
            this.menuItem207,
            this.menuItem27,
            this.menuItem83,
            this.menuItem125});
            this.menuItem42.Text = "Todo";
            this.menuItem42.Visible = false;
            // 
            // menuItem55
            // 
            this.menuItem55.Index = 0;
            this.menuItem55.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem210,
            this.menuItem247,
            this.menuItem241,
            this.menuItem48,
            this.menuItem53,
            this.menuItem68,
            this.menuItem61,
            this.menuItem41,
            this.menuItem23});
            this.menuItem55.Text = "Reports";
            // 
            // menuItem210
            // 
            this.menuItem210.Index = 0;
            this.menuItem210.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem177,
            this.menuItem228,
            this.menuItem227,
            this.menuItem230,
            this.menuItem222,
            this.menuItem226,
            this.menuItem356,
            this.menuItem285,
            this.menuItem329,
            this.menuItem217,
            this.menuItem159,
            this.menuItem218,
            this.menuItem169,
            this.menuItem157,
            this.menuItem313,
            this.menuItem199,
            this.menuItem289,
            this.menuItem314,
            this.menuItem307,
            this.menuItem295,
            this.menuItem302,
            this.menuItem299,
            this.menuItem24,
            this.menuItem288,
            this.menuItem189});
            this.menuItem210.Text = "&Injuries, Comp and OSHA";
            // 
            // menuItem177
            // 
            this.menuItem177.Index = 0;
            this.menuItem177.Text = "OSHA 300A &Summary...";
            // 
            // menuItem228
            // 
            this.menuItem228.Index = 1;
            this.menuItem228.Text = "OSHA 300 &Log...";
            // 
            // menuItem227
            // 
            this.menuItem227.Index = 2;
            this.menuItem227.Text = "&OSHA 301 Incident...";
            // 
            // menuItem230
            // 
            this.menuItem230.Index = 3;
            this.menuItem230.Text = "-";
            // 
            // menuItem222
            // 
            this.menuItem222.Index = 4;
            this.menuItem222.Text = "&Days without Injury...";
            // 
            // menuItem226
            // 
            this.menuItem226.Index = 5;
            this.menuItem226.Text = "&Medically Unreleased Injured Workers...";
            // 
            // menuItem356
            // 
            this.menuItem356.Index = 6;
            this.menuItem356.Text = "&Released Injured Workers without RTW...";
            // 
            // menuItem285
            // 
            this.menuItem285.Index = 7;
            this.menuItem285.Text = "Re&turn to Work Assessment...";
            // 
            // menuItem329
            // 
            this.menuItem329.Index = 8;
            this.menuItem329.Text = "&Reminders regarding Comp...";
            // 
            // menuItem217
            // 
            this.menuItem217.Index = 9;
            this.menuItem217.Text = "Injury History and Related Costs for Employee...";
            // 
            // menuItem159
            // 
            this.menuItem159.Index = 10;
            this.menuItem159.Text = "-";
            // 
            // menuItem218
            // 
            this.menuItem218.Index = 11;
            this.menuItem218.Text = "&Most Injury Prone Employees...";
            // 
            // menuItem169
            // 
            this.menuItem169.Index = 12;
            this.menuItem169.Text = "Most Injury Prone Locations...";
            // 
            // menuItem157
            // 
            this.menuItem157.Index = 13;
            this.menuItem157.Text = "Most Injury Prone Positions...";
            // 
            // menuItem313
            // 
            this.menuItem313.Index = 14;
            this.menuItem313.Text = "-";
            // 
            // menuItem199
            // 
            this.menuItem199.Index = 15;
            this.menuItem199.Text = "Summary of Injuries and Related Costs for Company...";
            // 
            // menuItem289
            // 
            this.menuItem289.Index = 16;
            this.menuItem289.Text = "Summary of Injuries and Related Costs by &Employee...";
            // 
            // menuItem314
            // 
            this.menuItem314.Index = 17;
            this.menuItem314.Text = "Summary of Injuries and Related Costs by Ty&pe...";
            // 
            // menuItem307
            // 
            this.menuItem307.Index = 18;
            this.menuItem307.Text = "Summary of Injuries and Related Costs by &Result...";
            // 
            // menuItem295
            // 
            this.menuItem295.Index = 19;
            this.menuItem295.Text = "Summary of Injuries and Related Costs by Positio&n...";
            // 
            // menuItem302
            // 
            this.menuItem302.Index = 20;
            this.menuItem302.Text = "Summary of Injuries and Related Costs by M&anager...";
            // 
            // menuItem299
            // 
            this.menuItem299.Index = 21;
            this.menuItem299.Text = "Summary of Injuries and Related Costs by Dep&artment...";
            // 
            // menuItem24
            // 
            this.menuItem24.Index = 22;
            this.menuItem24.Text = "Summary of Injuries and Related Costs by S&hift...";
            // 
            // menuItem288
            // 
            this.menuItem288.Index = 23;
            this.menuItem288.Text = "Summary of Injuries and Related Costs by Lo&cation...";
            // 
            // menuItem189
            // 
            this.menuItem189.Index = 24;
            this.menuItem189.Text = "Summary of Injuries and Related Costs by Division...";
            // 
            // menuItem247
            // 
            this.menuItem247.Index = 1;
            this.menuItem247.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem233,
            this.menuItem264,
            this.menuItem266});
            this.menuItem247.Text = "Expenses";
            // 
            // menuItem233
            // 
            this.menuItem233.Index = 0;
            this.menuItem233.Text = "Transaction History / Submitted Expense History / Expense Check History...";
            // 
            // menuItem264
            // 
            this.menuItem264.Index = 1;
            this.menuItem264.Text = "Transaction Detail / Submitted Expense Detail / Expense Check Detail...";
            // 
            // menuItem266
            // 
            this.menuItem266.Index = 2;
            this.menuItem266.Text = "Transaction Summary / Submitted Expense Summary / Expense Check Summary...";
            // 
            // menuItem241
            // 
            this.menuItem241.Index = 2;
            this.menuItem241.Text = "&Permissions...";
            // 
            // menuItem48
            // 
            this.menuItem48.Index = 3;
            this.menuItem48.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem38,
            this.menuItem352,
            this.menuItem33,
            this.menuItem46,
            this.menuItem5});
            this.menuItem48.Text = "&Benefits";
            // 
            // menuItem38
            // 
            this.menuItem38.Index = 0;
            this.menuItem38.Text = "List of Scheduled Payroll Deductions, Taxes and Contributions for Active Employees" +
                "...";
            // 
            // menuItem352
            // 
            this.menuItem352.Index = 1;
            this.menuItem352.Text = "List of Standard Payroll Deductions, Taxes and Contributions...";
            // 
            // menuItem33
            // 
            this.menuItem33.Index = 2;
            this.menuItem33.Text = "List of Scheduled Payroll Deductions, Taxes and Contributions for One Employee...";
            // 
            // menuItem46
            // 
            this.menuItem46.Index = 3;
            this.menuItem46.Text = "&Tasks regarding Benefits...";
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 4;
            this.menuItem5.Text = "&Eligible Employees...";
            // 
            // menuItem53
            // 
            this.menuItem53.Index = 4;
            this.menuItem53.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem59,
            this.menuItem60,
            this.menuItem81});
            this.menuItem53.Text = "Leave";
            // 
            // menuItem59
            // 
            this.menuItem59.Index = 0;
            this.menuItem59.Text = "-";
            // 
            // menuItem60
            // 
            this.menuItem60.Index = 1;
            this.menuItem60.Text = "Cost of Absence for One Year, Monthly by Employee...";
            // 
            // menuItem81
            // 
            this.menuItem81.Index = 2;
            this.menuItem81.Text = "Leave Accrual &Plan Enrollment...";
            // 
            // menuItem68
            // 
            this.menuItem68.Index = 5;
            this.menuItem68.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem80,
            this.menuItem96,
            this.menuItem168,
            this.menuItem106,
            this.menuItem111,
            this.menuItem204,
            this.menuItem221,
            this.menuItem250,
            this.menuItem262,
            this.menuItem263,
            this.menuItem103,
            this.menuItem137,
            this.menuItem245,
            this.menuItem138,
            this.menuItem165});
            this.menuItem68.Text = "&Payroll";
            // 
            // menuItem80
            // 
            this.menuItem80.Index = 0;
            this.menuItem80.Text = "&Summary of Unpaid Leave for Payroll...";
            // 
            // menuItem96
            // 
            this.menuItem96.Index = 1;
            this.menuItem96.Text = "Summary of &Direct Deposits for Payroll...";
            // 
            // menuItem168
            // 
            this.menuItem168.Index = 2;
            this.menuItem168.Text = "-";
            // 
            // menuItem106
            // 
            this.menuItem106.Index = 3;
            this.menuItem106.Text = "List of Standard Payroll Deductions, Taxes and Contributions...";
            // 
            // menuItem111
            // 
            this.menuItem111.Index = 4;
            this.menuItem111.Text = "List of Scheduled Payroll Deductions, Taxes and Contributions for One Employee...";
            // 
            // menuItem204
            // 
            this.menuItem204.Index = 5;
            this.menuItem204.Text = "List of Scheduled Payroll Deductions, Taxes and Contributions for Active Employees" +
                "...";
            // 
            // menuItem221
            // 
            this.menuItem221.Index = 6;
            this.menuItem221.Text = "-";
            // 
            // menuItem250
            // 
            this.menuItem250.Index = 7;
            this.menuItem250.Text = "Transaction History / Payroll History...";
            // 
            // menuItem262
            // 
            this.menuItem262.Index = 8;
            this.menuItem262.Text = "Transaction Detail / Payroll Check Preview...";
            // 
            // menuItem263
            // 
            this.menuItem263.Index = 9;
            this.menuItem263.Text = "Transaction Summary / Payroll Summary...";
            // 
            // menuItem103
            // 
            this.menuItem103.Index = 10;
            this.menuItem103.Text = "-";
            // 
            // menuItem137
            // 
            this.menuItem137.Index = 11;
            this.menuItem137.Text = "W2 Forms...";
            // 
            // menuItem245
            // 
            this.menuItem245.Index = 12;
            this.menuItem245.Text = "1099 Forms...";
            // 
            // menuItem138
            // 
            this.menuItem138.Index = 13;
            this.menuItem138.Text = "941 Quarterly Tax Form...";
            // 
            // menuItem165
            // 
            this.menuItem165.Index = 14;
            this.menuItem165.Text = "Unemployment Tax Form...";
            // 
            // menuItem61
            // 
            this.menuItem61.Index = 6;
            this.menuItem61.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem62,
            this.menuItem63,
            this.menuItem69,
            this.menuItem70});
            this.menuItem61.Text = "Ledger";
            // 
            // menuItem62
            // 
            this.menuItem62.Index = 0;
            this.menuItem62.Text = "Chart of Accounts...";
            // 
            // menuItem63
            // 
            this.menuItem63.Index = 1;
            this.menuItem63.Text = "Transaction History...";
            // 
            // menuItem69
            // 
            this.menuItem69.Index = 2;
            this.menuItem69.Text = "Transaction Detail...";
            // 
            // menuItem70
            // 
            this.menuItem70.Index = 3;
            this.menuItem70.Text = "Transaction Summary...";
            // 
            // menuItem41
            // 
            this.menuItem41.Index = 7;
            this.menuItem41.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem39,
            this.menuItem71});
            this.menuItem41.Text = "Employee Detail";
            // 
            // menuItem39
            // 
            this.menuItem39.Index = 0;
            this.menuItem39.Text = "&Injury History and Related Costs for Employee...";
            // 
            // menuItem71
            // 
            this.menuItem71.Index = 1;
            this.menuItem71.Text = "Preemployment Checklist for Employee...";
            // 
            // menuItem23
            // 
            this.menuItem23.Index = 8;
            this.menuItem23.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem26,
            this.menuItem36,
            this.menuItem72,
            this.menuItem74,
            this.menuItem76,
            this.menuItem86,
            this.menuItem87,
            this.menuItem89,
            this.menuItem91});
            this.menuItem23.Text = "Compensation";
            // 
            // menuItem26
            // 
            this.menuItem26.Index = 0;
            this.menuItem26.Text = "Compensation History for Position...";
            // 
            // menuItem36
            // 
            this.menuItem36.Index = 1;
            this.menuItem36.Text = "-";
            // 
            // menuItem72
            // 
            this.menuItem72.Index = 2;
            this.menuItem72.Text = "Summary of Compensation by Employee...";
            // 
            // menuItem74
            // 
            this.menuItem74.Index = 3;
            this.menuItem74.Text = "Summary of Compensation, Position Vs. Manager...";
            // 
            // menuItem76
            // 
            this.menuItem76.Index = 4;
            this.menuItem76.Text = "Summary of Compensation, Position Vs. Department...";
            // 
            // menuItem86
            // 
            this.menuItem86.Index = 5;
            this.menuItem86.Text = "Summary of Compensation, Position Vs. Location...";
            // 
            // menuItem87
            // 
            this.menuItem87.Index = 6;
            this.menuItem87.Text = "Summary of Compensation, Position Vs. Shift...";
            // 
            // menuItem89
            // 
            this.menuItem89.Index = 7;
            this.menuItem89.Text = "Summary of Compensation, Position Vs. Division...";
            // 
            // menuItem91
            // 
            this.menuItem91.Index = 8;
            this.menuItem91.Text = "Summary of Compensation, Position Vs. Time...";
            // 
            // menuItem154
            // 
            this.menuItem154.Index = 1;
            this.menuItem154.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem332,
            this.menuItem333,
            this.menuItem334,
            this.menuItem50,
            this.menuItem175,
            this.menuItem185,
            this.menuItem192,
            this.menuItem140,
            this.menuItem194,
            this.menuItem52,
            this.menuItem10});
            this.menuItem154.Text = "&Immigration";
            // 
            // menuItem332
            // 
            this.menuItem332.Index = 0;
            this.menuItem332.Text = "&Reminders regarding Immigration...";
            // 
            // menuItem333
            // 
            this.menuItem333.Index = 1;
            this.menuItem333.Text = "Summary of Immigration Status for All Employees..";
            // 
            // menuItem334
            // 
            this.menuItem334.Index = 2;
            this.menuItem334.Text = "-";
            // 
            // menuItem50
            // 
            this.menuItem50.Index = 3;
            this.menuItem50.Text = "Summary of Immigration Status by &Applicant...";
            // 
            // menuItem175
            // 
            this.menuItem175.Index = 4;
            this.menuItem175.Text = "Summary of Immigration Status by &Employee...";
            // 
            // menuItem185
            // 
            this.menuItem185.Index = 5;
            this.menuItem185.Text = "Summary of Immigration Status by &Manager...";
            // 
            // menuItem192
            // 
            this.menuItem192.Index = 6;
            this.menuItem192.Text = "Summary of Immigration Status by &Department...";
            // 
            // menuItem140
            // 
            this.menuItem140.Index = 7;
            this.menuItem140.Text = "Summary of Immigration Status by &Shift...";
            // 
            // menuItem194
            // 
            this.menuItem194.Index = 8;
            this.menuItem194.Text = "Summary of Immigration Status by &Location...";
            // 
            // menuItem52
            // 
            this.menuItem52.Index = 9;
            this.menuItem52.Text = "&Activity regarding Employee...";
            // 
            // menuItem10
            // 
            this.menuItem10.Index = 10;
            this.menuItem10.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem29});
            this.menuItem10.Text = "Employee Profile";
            // 
            // menuItem29
            // 
            this.menuItem29.Index = 0;
            this.menuItem29.Text = "Activity for Employee";
            // 
            // menuItem28
            // 
            this.menuItem28.Index = 2;
            this.menuItem28.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem166,
            this.menuItem65,
            this.menuItem119,
            this.mnuInjuriesFindPerson,
            this.menuItem47,
            this.menuItem84,
            this.menuItem85,
            this.menuItem66,
            this.menuItem30,
            this.menuItem31,
            this.menuItem133,
            this.menuItem67});
            this.menuItem28.Text = "&Injuries";
            // 
            // menuItem166
            // 
            this.menuItem166.Index = 0;
            this.menuItem166.Text = "&List Injuries...";
            // 
            // menuItem65
            // 
            this.menuItem65.Index = 1;
            this.menuItem65.Text = "&Record Injury...";
            // 
            // menuItem119
            // 
            this.menuItem119.Index = 2;
            this.menuItem119.Text = "-";
            // 
            // mnuInjuriesFindPerson
            // 
            this.mnuInjuriesFindPerson.Index = 3;
            this.mnuInjuriesFindPerson.Text = "&People Search...";
            this.mnuInjuriesFindPerson.Click += new System.EventHandler(this.OpenFindPersonForm);
            // 
            // menuItem47
            // 
            this.menuItem47.Index = 4;
            this.menuItem47.Text = "&List Physicians...";
            // 
            // menuItem84
            // 
            this.menuItem84.Index = 5;
            this.menuItem84.Text = "&Add Physician...";
            // 
            // menuItem85
            // 
            this.menuItem85.Index = 6;
            this.menuItem85.Text = "&Delete Person...";
            // 
            // menuItem66
            // 
            this.menuItem66.Index = 7;
            this.menuItem66.Text = "-";
            // 
            // menuItem30
            // 
            this.menuItem30.Index = 8;
            this.menuItem30.Text = "&Clinics...";
            // 
            // menuItem31
            // 
            this.menuItem31.Index = 9;
            this.menuItem31.Text = "OSHA Injury Types and Results...";
            // 
            // menuItem133
            // 
            this.menuItem133.Index = 10;
            this.menuItem133.Text = "-";
            // 
            // menuItem67
            // 
            this.menuItem67.Index = 11;
            this.menuItem67.Text = "[&Injury, Comp and OSHA Reports]";
            // 
            // menuItem160
            // 
            this.menuItem160.Index = 3;
            this.menuItem160.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem161,
            this.menuItem162,
            this.mnuRecruitingAddApplicant,
            this.menuItem276,
            this.mnuRecruitersAdd,
            this.menuItem167,
            this.mnuRecruitingFindPerson,
            this.menuItem57,
            this.menuItem35,
            this.menuItem259,
            this.menuItem252,
            this.menuItem58,
            this.mnuRecruitmentPositions,
            this.menuItem191,
            this.menuItem170,
            this.menuItem253,
            this.menuItem78,
            this.menuItem79,
            this.menuItem164,
            this.mnuRecruitmentCustomeFields,
            this.menuItem163});
            this.menuItem160.Text = "&Recruitment";
            // 
            // menuItem161
            // 
            this.menuItem161.Index = 0;
            this.menuItem161.Text = "&List Requisitions...";
            // 
            // menuItem162
            // 
            this.menuItem162.Index = 1;
            this.menuItem162.Text = "&Add Requisition...";
            // 
            // mnuRecruitingAddApplicant
            // 
            this.mnuRecruitingAddApplicant.Index = 2;
            this.mnuRecruitingAddApplicant.Text = "";
            // 
            // menuItem276
            // 
            this.menuItem276.Index = 3;
            this.menuItem276.Text = "&Hire Applicant...";
            // 
            // mnuRecruitersAdd
            // 
            this.mnuRecruitersAdd.Index = 4;
            this.mnuRecruitersAdd.Text = "";
            // 
            // menuItem167
            // 
            this.menuItem167.Index = 5;
            this.menuItem167.Text = "-";
            // 
            // mnuRecruitingFindPerson
            // 
            this.mnuRecruitingFindPerson.Index = 6;
            this.mnuRecruitingFindPerson.Text = "&People Search...";
            this.mnuRecruitingFindPerson.Click += new System.EventHandler(this.OpenFindPersonForm);
            // 
            // menuItem57
            // 
            this.menuItem57.Index = 7;
            this.menuItem57.Text = "&Resume Search...";
            // 
            // menuItem35
            // 
            this.menuItem35.Index = 8;
            this.menuItem35.Text = "&Delete Person / Applicant / Recruiter...";
            // 
            // menuItem259
            // 
            this.menuItem259.Index = 9;
            this.menuItem259.Text = "&Mail Merge...";
            // 
            // menuItem252
            // 
            this.menuItem252.Index = 10;
            this.menuItem252.Text = "-";
            // 
            // menuItem58
            // 
            this.menuItem58.Index = 11;
            this.menuItem58.Text = "Position / Job Setup Wizard...";
            // 
            // mnuRecruitmentPositions
            // 
            this.mnuRecruitmentPositions.Index = 12;
            this.mnuRecruitmentPositions.Text = "&Positions / Jobs...";
            this.mnuRecruitmentPositions.Click += new System.EventHandler(this.mnuRecruitmentPositions_Click);
            // 
            // menuItem191
            // 
            this.menuItem191.Index = 13;
            this.menuItem191.Text = "Work Hazards...";
            // 
            // menuItem170
            // 
            this.menuItem170.Index = 14;
            this.menuItem170.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem282,
            this.menuItem283,
            this.menuItem342,
            this.menuItem171,
            this.menuItem343,
            this.menuItem346});
            this.menuItem170.Text = "Job &Requirements";
            // 
            // menuItem282
            // 
            this.menuItem282.Index = 0;
            this.menuItem282.Text = "Education...";
            // 
            // menuItem283
            // 
            this.menuItem283.Index = 1;
            this.menuItem283.Text = "Experience...";
            // 
            // menuItem342
            // 
            this.menuItem342.Index = 2;
            this.menuItem342.Text = "Physical Requirements...";
            // 
            // menuItem171
            // 
            this.menuItem171.Index = 3;
            this.menuItem171.Text = "Skills...";
            // 
            // menuItem343
            // 
            this.menuItem343.Index = 4;
            this.menuItem343.Text = "Tests...";
            // 
            // menuItem346
            // 
            this.menuItem346.Index = 5;
            this.menuItem346.Text = "Training...";
            // 
            // menuItem253
            // 
            this.menuItem253.Index = 15;
            this.menuItem253.Text = "-";
            // 
            // menuItem78
            // 
            this.menuItem78.Index = 16;
            this.menuItem78.Text = "&Open HR Folder...";
            // 
            // menuItem79
            // 
            this.menuItem79.Index = 17;
            this.menuItem79.Text = "Cop&y HR Folder Path...";
            // 
            // menuItem164
            // 
            this.menuItem164.Index = 18;
            this.menuItem164.Text = "-";
            // 
            // mnuRecruitmentCustomeFields
            // 
            this.mnuRecruitmentCustomeFields.Index = 19;
            this.mnuRecruitmentCustomeFields.Text = "&Custom Fields for Applicants && Employees...";
            this.mnuRecruitmentCustomeFields.Click += new System.EventHandler(this.mnuCustomFields_Click);
            // 
            // menuItem163
            // 
            this.menuItem163.Index = 20;
            this.menuItem163.Text = "Recruiting &Reports";
            // 
            // menuItem88
            // 
            this.menuItem88.Index = 4;
            this.menuItem88.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem280,
            this.menuItem118,
            this.menuItem270,
            this.menuItem268,
            this.menuItem54,
            this.menuItem272,
            this.menuItem32,
            this.menuItem274,
            this.menuItem294});
            this.menuItem88.Text = "E&xpenses";
            // 
            // menuItem280
            // 
            this.menuItem280.Index = 0;
            this.menuItem280.Text = "Expense Setup Wizard...";
            // 
            // menuItem118
            // 
            this.menuItem118.Index = 1;
            this.menuItem118.Text = "Enter Submitted Expense Report...";
            // 
            // menuItem270
            // 
            this.menuItem270.Index = 2;
            this.menuItem270.Text = "Cut Expense Checks Wizard...";
            // 
            // menuItem268
            // 
            this.menuItem268.Index = 3;
            this.menuItem268.Text = "Cut Supplemental Expense Check to One Person...";
            // 
            // menuItem54
            // 
            this.menuItem54.Index = 4;
            this.menuItem54.Text = "-";
            // 
            // menuItem272
            // 
            this.menuItem272.Index = 5;
            this.menuItem272.Text = "Export Ledger Entries / Expense Checks...";
            // 
            // menuItem32
            // 
            this.menuItem32.Index = 6;
            this.menuItem32.Text = "Import Ledger Entries / Expense Checks...";
            // 
            // menuItem274
            // 
            this.menuItem274.Index = 7;
            this.menuItem274.Text = "-";
            // 
            // menuItem294
            // 
            this.menuItem294.Index = 8;
            this.menuItem294.Text = "[Expense Reports]";
            // 
            // menuItem209
            // 
            this.menuItem209.Index = 5;
            this.menuItem209.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem134,
            this.mnuReportsRecruitmentPositions,
            this.menuItem45,
            this.menuItem43,
            this.menuItem240,
            this.menuItem49,
            this.menuItem82,
            this.menuItem330,
            this.menuItem284,
            this.menuItem153,
            this.menuItem148,
            this.menuItem151,
            this.menuItem147,
            this.menuItem51,
            this.menuItem152,
            this.menuItem327});
            this.menuItem209.Text = "&Recruitment";
            // 
            // menuItem134
            // 
            this.menuItem134.Index = 0;
            this.menuItem134.Text = "&Requisitions...";
            // 
            // mnuReportsRecruitmentPositions
            // 
            this.mnuReportsRecruitmentPositions.Index = 1;
            this.mnuReportsRecruitmentPositions.Text = "&Positions...";
            this.mnuReportsRecruitmentPositions.Click += new System.EventHandler(this.mnuReportsRecruitmentPositions_Click);
            // 
            // menuItem45
            // 
            this.menuItem45.Index = 2;
            this.menuItem45.Text = "Position Profile...";
            // 
            // menuItem43
            // 
            this.menuItem43.Index = 3;
            this.menuItem43.Text = "Rank Qualified &People...";
            // 
            // menuItem240
            // 
            this.menuItem240.Index = 4;
            this.menuItem240.Text = "&Applicant Profile...";
            // 
            // menuItem49
            // 
            this.menuItem49.Index = 5;
            this.menuItem49.Text = "&Activity regarding Recruit...";
            // 
            // menuItem82
            // 
            this.menuItem82.Index = 6;
            this.menuItem82.Text = "&Recruitment Cost Analysis...";
            // 
            // menuItem330
            // 
            this.menuItem330.Index = 7;
            this.menuItem330.Text = "Re&minders regarding Recruiting...";
            // 
            // menuItem284
            // 
            this.menuItem284.Index = 8;
            this.menuItem284.Text = "&Incumbents...";
            // 
            // menuItem153
            // 
            this.menuItem153.Index = 9;
            this.menuItem153.Text = "-";
            // 
            // menuItem148
            // 
            this.menuItem148.Index = 10;
            this.menuItem148.Text = "Summary of Requisitions by &Manager...";
            // 
            // menuItem151
            // 
            this.menuItem151.Index = 11;
            this.menuItem151.Text = "Summary of Requisitions by Po&sition...";
            // 
            // menuItem147
            // 
            this.menuItem147.Index = 12;
            this.menuItem147.Text = "&Summary of Requisitions by Department...";
            // 
            // menuItem51
            // 
            this.menuItem51.Index = 13;
            this.menuItem51.Text = "Summary of Requisitions by &Shift...";
            // 
            // menuItem152
            // 
            this.menuItem152.Index = 14;
            this.menuItem152.Text = "Summary of Requisitions by &Location...";
            // 
            // menuItem327
            // 
            this.menuItem327.Index = 15;
            this.menuItem327.Text = "Summary of Requisitions by Division...";
            // 
            // menuItem11
            // 
            this.menuItem11.Index = 6;
            this.menuItem11.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem22});
            this.menuItem11.Text = "Employment";
            // 
            // menuItem22
            // 
            this.menuItem22.Index = 0;
            this.menuItem22.Text = "&Vet 100...";
            // 
            // menuItem207
            // 
            this.menuItem207.Index = 7;
            this.menuItem207.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem187,
            this.menuItem225,
            this.menuItem56,
            this.menuItem271,
            this.menuItem3,
            this.menuItem310,
            this.menuItem316});
            this.menuItem207.Text = "Led&ger";
            // 
            // menuItem187
            // 
            this.menuItem187.Index = 0;
            this.menuItem187.Text = "&Chart of Accounts...";
            this.menuItem187.Click += new System.EventHandler(this.mnuLedgerChartOfAccounts);
            // 
            // menuItem225
            // 
            this.menuItem225.Index = 1;
            this.menuItem225.Text = "&Transactions...";
            // 
            // menuItem56
            // 
            this.menuItem56.Index = 2;
            this.menuItem56.Text = "-";
            // 
            // menuItem271
            // 
            this.menuItem271.Index = 3;
            this.menuItem271.Text = "Export Ledger Entries...";
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 4;
            this.menuItem3.Text = "Import Ledger Entries...";
            // 
            // menuItem310
            // 
            this.menuItem310.Index = 5;
            this.menuItem310.Text = "-";
            // 
            // menuItem316
            // 
            this.menuItem316.Index = 6;
            this.menuItem316.Text = "[Ledger Reports]";
            // 
            // menuItem27
            // 
            this.menuItem27.Index = 8;
            this.menuItem27.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuCompanyInjuryResults,
            this.mnuCompanyInjuryTypes});
            this.menuItem27.Text = "Company";
            // 
            // mnuCompanyInjuryResults
            // 
            this.mnuCompanyInjuryResults.Index = 0;
            this.mnuCompanyInjuryResults.Text = "OSHA Injury Result Choices...";
            this.mnuCompanyInjuryResults.Click += new System.EventHandler(this.mnuCompanyInjuryResults_Click);
            // 
            // mnuCompanyInjuryTypes
            // 
            this.mnuCompanyInjuryTypes.Index = 1;
            this.mnuCompanyInjuryTypes.Text = "OSHA Injury Type Choices...";
            this.mnuCompanyInjuryTypes.Click += new System.EventHandler(this.mnuCompanyInjuryTypes_Click);
            // 
            // menuItem83
            // 
            this.menuItem83.Index = 9;
            this.menuItem83.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem188,
            this.mnuPayrollWizard,
            this.menuItem182,
            this.mnuPayrollTaxes,
            this.menuItem361,
            this.menuItem292,
            this.menuItem234,
            this.menuItem244,
            this.menuItem40,
            this.menuItem197,
            this.menuItem206});
            this.menuItem83.Text = "&Payroll";
            // 
            // menuItem188
            // 
            this.menuItem188.Index = 0;
            this.menuItem188.Text = "Payroll Setup Wizard...";
            // 
            // mnuPayrollWizard
            // 
            this.mnuPayrollWizard.Index = 1;
            this.mnuPayrollWizard.Text = "Cut Payroll Checks...";
            this.mnuPayrollWizard.Click += new System.EventHandler(this.mnuPayrollWizard_Click);
            // 
            // menuItem182
            // 
            this.menuItem182.Index = 2;
            this.menuItem182.Text = "Cut Supplemental Paycheck / Bonus to One Person...";
            // 
            // mnuPayrollTaxes
            // 
            this.mnuPayrollTaxes.Index = 3;
            this.mnuPayrollTaxes.Text = "Edit Standard Payroll Deductions, Taxes and Contributions...";
            // 
            // menuItem361
            // 
            this.menuItem361.Index = 4;
            this.menuItem361.Text = "Edit Scheduled Payroll Deductions, Taxes and Contributions for Active Employees.." +
                ".";
            // 
            // menuItem292
            // 
            this.menuItem292.Index = 5;
            this.menuItem292.Text = "-";
            // 
            // menuItem234
            // 
            this.menuItem234.Index = 6;
            this.menuItem234.Text = "E&xport Payroll Adjustments for Unpaid Leave...";
            // 
            // menuItem244
            // 
            this.menuItem244.Index = 7;
            this.menuItem244.Text = "Export Ledger Entries / Paychecks...";
            // 
            // menuItem40
            // 
            this.menuItem40.Index = 8;
            this.menuItem40.Text = "Import Ledger Entries / Paychecks...";
            // 
            // menuItem197
            // 
            this.menuItem197.Index = 9;
            this.menuItem197.Text = "-";
            // 
            // menuItem206
            // 
            this.menuItem206.Index = 10;
            this.menuItem206.Text = "[Payroll Reports]";
            // 
            // menuItem125
            // 
            this.menuItem125.Index = 10;
            this.menuItem125.Text = "Leave Setup &Wizard...";
            // 
            // toolBar1
            // 
            this.toolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.tbExplorer,
            this.tbFindPerson,
            this.tbOpenPeopleTable,
            this.tbAddEmployee,
            this.tbOpenLeaveGrid,
            this.tbEnterPaidLeave,
            this.tbEnterTardiness,
            this.tbAddFMLA,
            this.tbOpenTasks,
            this.tbEnterTimecards,
            this.tbBenefits,
            this.tbCopyHRFolderPath,
            this.tbOpenHRFolder,
            this.tbMailMerge});
            this.toolBar1.DropDownArrows = true;
            this.toolBar1.ImageList = this.imageList1;
            this.toolBar1.Name = "toolBar1";
            this.toolBar1.ShowToolTips = true;
            this.toolBar1.Size = new System.Drawing.Size(1072, 25);
            this.toolBar1.TabIndex = 1;
            this.toolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar1_ButtonClick);
            // 
            // tbExplorer
            // 
            this.tbExplorer.ImageIndex = 8;
            this.tbExplorer.Style = System.Windows.Forms.ToolBarButtonStyle.ToggleButton;
            this.tbExplorer.ToolTipText = "View People Explorer";
            // 
            // tbFindPerson
            // 
            this.tbFindPerson.ImageIndex = 3;
            this.tbFindPerson.ToolTipText = "Find Person";
            // 
            // tbOpenPeopleTable
            // 
            this.tbOpenPeopleTable.ImageIndex = 9;
            this.tbOpenPeopleTable.ToolTipText = "Open People Gird";
            // 
            // tbAddEmployee
            // 
            this.tbAddEmployee.ImageIndex = 0;
            this.tbAddEmployee.ToolTipText = "Add Employee";
            // 
            // tbOpenLeaveGrid
            // 
            this.tbOpenLeaveGrid.ImageIndex = 4;
            this.tbOpenLeaveGrid.ToolTipText = "Open Leave Grid";
            // 
            // tbEnterPaidLeave
            // 
            this.tbEnterPaidLeave.ImageIndex = 12;
            this.tbEnterPaidLeave.ToolTipText = "Schedule \\ Check Available Leave";
            // 
            // tbEnterTardiness
            // 
            this.tbEnterTardiness.ImageIndex = 10;
            this.tbEnterTardiness.ToolTipText = "Record Tardiness";
            // 
            // tbAddFMLA
            // 
            this.tbAddFMLA.ImageIndex = 11;
            this.tbAddFMLA.ToolTipText = "Schedule \\ Check Available FMLA";
            // 
            // tbOpenTasks
            // 
            this.tbOpenTasks.ImageIndex = 7;
            this.tbOpenTasks.ToolTipText = "Open Tasks";
            // 
            // tbEnterTimecards
            // 
            this.tbEnterTimecards.ImageIndex = 2;
            this.tbEnterTimecards.ToolTipText = "Enter Timecards";
            // 
            // tbBenefits
            // 
            this.tbBenefits.ImageIndex = 14;
            this.tbBenefits.ToolTipText = "Open Benefits Grid";
            // 
            // tbCopyHRFolderPath
            // 
            this.tbCopyHRFolderPath.ImageIndex = 1;
            this.tbCopyHRFolderPath.ToolTipText = "Copy HR Folder Path to Clipboard";
            // 
            // tbOpenHRFolder
            // 
            this.tbOpenHRFolder.ImageIndex = 6;
            this.tbOpenHRFolder.ToolTipText = "Open HR Folder";
            // 
            // tbMailMerge
            // 
            this.tbMailMerge.ImageIndex = 5;
            this.tbMailMerge.ToolTipText = "Mail Merge";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Red;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(192, 25);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 536);
            this.splitter1.TabIndex = 11;
            this.splitter1.TabStop = false;
            this.splitter1.Visible = false;
            // 
            // ctlPeopleExplorer1
            // 
            this.ctlPeopleExplorer1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ctlPeopleExplorer1.Location = new System.Drawing.Point(0, 25);
            this.ctlPeopleExplorer1.Name = "ctlPeopleExplorer1";
            this.ctlPeopleExplorer1.Size = new System.Drawing.Size(192, 536);
            this.ctlPeopleExplorer1.TabIndex = 13;
            this.ctlPeopleExplorer1.View = ApexHRClasses.PeopleViewEnum.Employees;
            // 
            // frmMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1072, 561);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.splitter1,
            this.ctlPeopleExplorer1,
            this.toolBar1});
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.Menu = this.mnuMain;
            this.Name = "frmMain";
            this.Text = "Instant HR";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
            this.Closed += new System.EventHandler(this.frmMain_Closed);
            this.ResumeLayout(false);

        }
    }
}
