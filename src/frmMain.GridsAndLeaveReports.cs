/*
 * Handles the main window's toolbar and menu commands: opening the people, leave, benefits and
 * task windows, running the import and company setup wizards, and launching leave, FMLA,
 * succession, certification, immigration and export reports. Most report commands create a filter
 * form and show it modally with the shared m_oConnection. Handlers that read data themselves open
 * that connection, copy the results into DataTables and close it in a finally block. The people
 * and leave grids are single long-lived forms that are shown, hidden or brought forward rather
 * than recreated. Export menu items are rebuilt from the database into three menus, and
 * m_oMenuExportHash maps each item back to its export for the shared click handler.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBenefits;
using ApexBOs;
using ApexCompanyCtls;
using ApexEmployeeCtls;
using ApexHRClasses;
using ApexLedgerCtls;
using ApexReports;
using ApexActivitiesCtls;
using ApexWizards;
using ApexRecruitmentCtls;
using DataDynamics.ActiveReports;

namespace InstantHR
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		private void mnuLeaveGrid_Click(object sender, System.EventArgs e)
		{
			OpenLeaveGrid();
		}

		/// <summary>
		/// Dispatches by comparing e.Button against each toolbar button field by reference; a
		/// button that matches none of them does nothing. Several branches share the same helper as
		/// the matching menu handler, so a change to a helper affects both entry points.
		/// </summary>
		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			if(e.Button == tbOpenPeopleTable)
				OpenPeopleGrid();
			else if(e.Button == tbOpenLeaveGrid)
				OpenLeaveGrid();
			else if(e.Button == tbExplorer)
				ToggleEmployeesExplorer();
			else if(e.Button == tbFindPerson)
				OpenFindPersonForm(new IntDelegate(OpenPerson));
			else if(e.Button == tbAddEmployee)
				AddEmployee();
			else if(e.Button == tbEnterTardiness)
				AddTardy();
			else if(e.Button == tbAddFMLA)
				AddFMLA();
			else if(e.Button == tbEnterPaidLeave)
				AddUsedPaidLeave();
			else if(e.Button == tbOpenHRFolder)
				OpenFolder();
			else if(e.Button == tbCopyHRFolderPath)
				m_oCompanySettings.CopyPathToClipboard(m_oUserSettings,this);
			else if(e.Button == tbMailMerge)
				MailMerge();
			else if(e.Button == tbEnterTimecards)
				AddTimecards();
			else if(e.Button == tbOpenTasks)
				ListTasks();
			else if(e.Button == tbBenefits)
				OpenBenefitsGrid();
		}

		private void ListTasks()
		{
			// If the tasks list is already open, bring it to the front.
			frmTasks oTasks = null;
			// Scans the MDI children for an existing tasks form so that only one tasks list is
			// open at a time.
			foreach(Form oForm in MdiChildren)
			{
				if(oForm is frmTasks)
				{
					oTasks = (frmTasks)oForm;
					break;
				}
			}
			if(oTasks == null)
			{
				oTasks = new frmTasks();
                // The filter statuses come from the user settings, so the list reopens with the
                // user's last filter choices.
                oTasks.Show(
                    m_oConnection,
                    m_oRequerySyncs.TasksSync,
                    this,
                    m_oUserSettings,
                    m_oUserSettings.TaskFilterStatus,
                    m_oUserSettings.ReminderFilterStatus,
                    new NullableID(), // no task type = all task types
                    true, // enable assigned by
                    new IntPersonTabDelegate(OpenPerson),
                    m_oGlobal.Help);
			}
			else
			{
				oTasks.BringToFront();
				oTasks.Focus();
			}
		}

		private void AddTimecards()
		{
			// Each call builds a new timecard entry form and shows it modally; nothing is kept
			// between calls.
			frmEmployeeTimeAdd frmTimecards = new frmEmployeeTimeAdd();
			frmTimecards.ShowDialog(this, m_oConnection);
		}

		private void mnuImport_Click(object sender, System.EventArgs e)
		{
            // Importing is refused while any person form is visible.
            if (IsFrmPersonOpen())
            {
                StandardMsgs.Inform("You need to close all of the open people before you can import employees." ,"Cannot Import");
                return;
            }

			// MaybeClosePeopleGrid only hides the grid when the user answers Yes, so the Visible
			// check below is how this handler learns that the user declined.
			MaybeClosePeopleGrid("import employees");
			if (m_oPeopleGridForm.Visible)
				return; // user refused close or action aborted
			OpenImportWizard();
		}

		/// <summary>
		/// Returns the wizard's Reset flag, or false when the wizard could not open because another
		/// child window was visible.
		/// </summary>
		private bool OpenCompanySetupWizard()
		{
			bool bReset = false;
			// The people grid gets its own save-and-close prompt first; then any visible MDI child
			// blocks the wizard.
			MaybeClosePeopleGrid("open the Company Setup Wizard");
			if(IsChildOpen())
			{
				StandardMsgs.Inform(this, "You must close everything before you open the Company Setup Wizard.", "Cannot Open Company Setup Wizard");
				return bReset;
			}
			frmCWizard oWizard = new frmCWizard();
			oWizard.ShowDialog(this,m_oConnection,m_oCompanySettings,m_oUserSettings,m_oRequerySyncs,m_oGlobal.Help);
			bReset = oWizard.Reset;
			// Acts on the wizard's chosen next step. The leave wizard and company settings
			// branches return at once. The other branches decide whether to requery the people
			// explorer.
			if(oWizard.NextAction == CWizardNextActionEnum.LeaveWizard_Open)
			{
				OpenLeaveWizard();
				return bReset;
			}
			else if(oWizard.NextAction == CWizardNextActionEnum.CompanySettings)
			{
				OpenCompanySettings();
				return bReset;
			}
			else if(oWizard.NextAction == CWizardNextActionEnum.Employees_Import)
			{
				// OpenImportWizard returns true only when it already requeried the explorer. The
				// explorer is requeried here only when the import was cancelled and the explorer
				// is visible, so it is never requeried twice.
				bool bReloadExplorer = OpenImportWizard();
				if(!bReloadExplorer && ctlPeopleExplorer1.Visible)
					ctlPeopleExplorer1.Requery();
			}
			else if(oWizard.NextAction == CWizardNextActionEnum.Employees_Manual)
			{
				if(ctlPeopleExplorer1.Visible)
					ctlPeopleExplorer1.Requery();
				AddEmployee();
			}
			else if(oWizard.NextAction != CWizardNextActionEnum.Hire_Employees && ctlPeopleExplorer1.Visible)
			{
				ctlPeopleExplorer1.Requery();
			}
			else if(oWizard.NextAction == CWizardNextActionEnum.Hire_Employees)
			{
				OpenPeopleGrid();
			}
			return bReset;
		}

		/// <summary>
		/// Returns true as soon as one visible MDI child is found. Forms that exist but are hidden
		/// do not count.
		/// </summary>
		private bool IsChildOpen()
		{
			bool bReturn = false;
			foreach(Form oForm in MdiChildren)
			{
				if(oForm.Visible)
				{
					bReturn = true;
					break;
				}
			}
			return bReturn;
		}

		private bool IsFrmPersonOpen()
		{
			bool bReturn = false;
			foreach(Form oForm in MdiChildren)
				if (oForm is frmPerson && oForm.Visible)
				{
					bReturn = true;
					break;
				}
			return bReturn;
		}

		/// <summary>
		/// Prompts only when the grid is visible. A dirty grid is saved and then hidden on Yes. Any
		/// other answer leaves the grid open and unsaved, and callers check Visible afterwards.
		/// </summary>
		private void MaybeClosePeopleGrid(string action)
		{
			DialogResult oRes;
			if(!m_oPeopleGridForm.Visible)
				return;
			
			if (m_oPeopleGridForm.Dirty)
			{
				oRes = StandardMsgs.Ask(this, "You must close the people grid before you can " + action + ". Do you want to save your changes and close it now?", "Close People Grid");
				if (oRes == DialogResult.Yes)
					m_oPeopleGridForm.Save();
			}
			else
				oRes = StandardMsgs.Ask(this, "You must close the people grid before you can " + action + ". Do you want to close it now?", "Close People Grid");

			if(oRes == DialogResult.Yes)
				m_oPeopleGridForm.Visible = false;
		}

		/// <summary>
		/// Returns true only when the import finished with OK and the explorer was visible and
		/// requeried. A cancelled import returns false and shows no message.
		/// </summary>
		private bool OpenImportWizard()
		{
			bool bIsVisible = false;
			frmEmployeeImport frmImportEmployees = new frmEmployeeImport();
			frmImportEmployees.ShowDialog(this,m_oConnection);         
			if(frmImportEmployees.DialogResult == DialogResult.OK)
			{
				// The people grid is opened after a successful import so the user can check the
				// imported rows.
				OpenPeopleGrid();
				if(ctlPeopleExplorer1.Visible)
				{
					ctlPeopleExplorer1.Requery();
					bIsVisible = true;
				}
				StandardMsgs.Inform("Successfully imported employees. Use the people grid to verify information. To easily set leave, position, and compensation, click the \"Hire\" button next to each employee. To add more information to the grid, click SELECT COLUMNS / PEOPLE.", "Imported Employees");
			}
			return bIsVisible;
		}

		/// <summary>
		/// A visible grid is only brought forward. Otherwise the grid is shown maximized when no
		/// other MDI child is visible, and at its current size when one is.
		/// </summary>
		private void OpenPeopleGrid()
		{
			if(m_oPeopleGridForm.Visible)
			{
				m_oPeopleGridForm.BringToFront();
				m_oPeopleGridForm.Focus();
				return;
			}

			bool bOneOpen = false;
			foreach(Form oForm in MdiChildren)
			{
				if(oForm.Visible)
				{
					bOneOpen = true;
					break;
				}
			}
			if(!bOneOpen)
				m_oPeopleGridForm.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				
			m_oPeopleGridForm.Show(this);
		}

		/// <summary>
		/// The same single leave grid form is reused; unlike the people grid, its window state is
		/// not changed before showing.
		/// </summary>
		private void OpenLeaveGrid()
		{
			if(m_oLeaveGridForm.Visible)
			{
				m_oLeaveGridForm.BringToFront();
				m_oLeaveGridForm.Focus();
				return;
			}

			m_oLeaveGridForm.Show(this);
		}

		private void mnuEquipmentCheckedOut_Click(object sender, System.EventArgs e)
		{
			// The person from GetPersonIDFromForm is passed to the filter dialog along with the
			// unavailable-by-user listing mode.
			NullableID oPersonID = GetPersonIDFromForm();
			frmEquipmentFilterForm frm = new frmEquipmentFilterForm();
			frm.ShowDialog(this, m_oConnection, EquipmentAvailabilityEnum.EquipmentUnAvailableListByUser, oPersonID, m_oUserSettings);
		}

		private void mnuLeaveAnnualAbsenceSummary_Click(object sender, System.EventArgs e)
		{
			frmFilterLeaveUsedSummary oFilter = new frmFilterLeaveUsedSummary();
			oFilter.ShowDialog(this, m_oConnection);
		}

		private void mnuLeaveCalendar_Click(object sender, System.EventArgs e)
		{
			frmFilterCalendarYLeave oFilter = new frmFilterCalendarYLeave();
			oFilter.ShowDialog(this, m_oConnection);
		}

		private void mnuReportsSeniorityAnniversary_Click(object sender, System.EventArgs e)
		{
			frmFilterCalendarSeniority oFilter = new frmFilterCalendarSeniority();
			oFilter.ShowDialog(this, m_oConnection);
		}

		private void mnuReportsReviewCalendar_Click(object sender, System.EventArgs e)
		{
			frmFilterCalendarYReview oFilter = new frmFilterCalendarYReview();
			oFilter.ShowDialog(this, m_oConnection);
		}

		private void mnuListScheduledLeave_Click(object sender, System.EventArgs e)
		{
			frmFilterEmployeesPeriodLeave oFilter = new frmFilterEmployeesPeriodLeave();
			oFilter.ShowDialog(this, m_oConnection);
		}

		private void mnuQuickToolbar_Click(object sender, System.EventArgs e)
		{
			// Flips the toolbar's current visibility and keeps the menu check mark in step through
			// SetToolBarVisible.
			SetToolBarVisible(!toolBar1.Visible);
		}

		/// <summary>
		/// The menu check mark is taken from the state asked for: the toolbar's Visible reads false
		/// until the window shows.
		/// </summary>
		private void SetToolBarVisible(bool visible)
		{
			toolBar1.Visible = visible;
			mnuQuickToolbar.Checked = visible;
		}

		private void mnuMostTruant_Click(object sender, System.EventArgs e)
		{
			frmFilterEmployeesPeriodTopTruant oFilter = new frmFilterEmployeesPeriodTopTruant();
			oFilter.ShowDialog(this, m_oConnection);
		}

		private void mnuMostAbsent_Click(object sender, System.EventArgs e)
		{
			frmFilterEmployeesPeriodTopAbsent oFilter = new frmFilterEmployeesPeriodTopAbsent();
			oFilter.ShowDialog(this, m_oConnection);
		}

		private void mnuListTasks_Click(object sender, System.EventArgs e)
		{
			ListTasks();
		}

		private void mnuTasksReport_Click(object sender, System.EventArgs e)
		{
			frmTaskFilter frmForm = new frmTaskFilter();
			// Opens the task report filter with all statuses and an empty NullableID for the task
			// type.
			frmForm.ShowDialog(this, this, m_oConnection, TaskFilterStatusEnum.All, new NullableID(), true);
		}

		private void mnuTopFMLAUsers_Click(object sender, System.EventArgs e)
		{
			frmFilterEmployeesPeriodTopFMLASummary oFilter = new frmFilterEmployeesPeriodTopFMLASummary();
			oFilter.ShowDialog(this, m_oConnection);
		}

		private void mnuEmployeeFMLAHistory_Click(object sender, System.EventArgs e)
		{
			// The person taken from the current form is handed to the FMLA history filter.
			NullableID oPersonID = GetPersonIDFromForm();
			frmFilterEmployeeFMLA oFilter = new frmFilterEmployeeFMLA();
			oFilter.ShowDialog(this, m_oConnection, oPersonID);		
		}

		private void mnuEmployeeFMLASummary_Click(object sender, System.EventArgs e)
		{
			// The FMLA summary handlers share one filter form and differ only in the
			// FMLASummaryGroupByEnum value they pass. None selects the ungrouped summary.
			frmFilterEmployeesPeriodFMLASummary oFilter = new frmFilterEmployeesPeriodFMLASummary();
			oFilter.ShowDialog(this, m_oConnection, FMLASummaryGroupByEnum.None);		
		}
	
		private void mnuEventsFMLASummary_Click(object sender, System.EventArgs e)
		{
			frmFilterEmployeesPeriodFMLASummary oFilter = new frmFilterEmployeesPeriodFMLASummary();
			oFilter.ShowDialog(this, m_oConnection, FMLASummaryGroupByEnum.Event);		
		}

		private void mnuManagerFMLASummary_Click(object sender, System.EventArgs e)
		{
			frmFilterEmployeesPeriodFMLASummary oFilter = new frmFilterEmployeesPeriodFMLASummary();
			oFilter.ShowDialog(this, m_oConnection, FMLASummaryGroupByEnum.Manager);				
		}

		private void mnuPositionFMLASummary_Click(object sender, System.EventArgs e)
		{
			frmFilterEmployeesPeriodFMLASummary oFilter = new frmFilterEmployeesPeriodFMLASummary();
			oFilter.ShowDialog(this, m_oConnection, FMLASummaryGroupByEnum.Position);
		}

		private void mnuDepartmentFMLASummary_Click(object sender, System.EventArgs e)
		{
			frmFilterEmployeesPeriodFMLASummary oFilter = new frmFilterEmployeesPeriodFMLASummary();
			oFilter.ShowDialog(this, m_oConnection, FMLASummaryGroupByEnum.Department);				
		}

		private void mnuShiftFMLASummary_Click(object sender, System.EventArgs e)
		{
			frmFilterEmployeesPeriodFMLASummary oFilter = new frmFilterEmployeesPeriodFMLASummary();
			oFilter.ShowDialog(this, m_oConnection, FMLASummaryGroupByEnum.Shift);				
		}

		private void mnuLocationFMLASummary_Click(object sender, System.EventArgs e)
		{
			frmFilterEmployeesPeriodFMLASummary oFilter = new frmFilterEmployeesPeriodFMLASummary();
			oFilter.ShowDialog(this, m_oConnection, FMLASummaryGroupByEnum.Location);								
		}

		private void mnuDivisionFMLASummary_Click(object sender, System.EventArgs e)
		{
			frmFilterEmployeesPeriodFMLASummary oFilter = new frmFilterEmployeesPeriodFMLASummary();
			oFilter.ShowDialog(this, m_oConnection, FMLASummaryGroupByEnum.Division);								
		}

		private void mnuLeaveSummaryEmployee_Click(object sender, System.EventArgs e)
		{
			// The leave summary handlers share one filter form and differ only in the
			// LeaveSummaryReportEnum value they pass.
			frmFilterEmployeesPeriodLeaveSummary oFilter = new frmFilterEmployeesPeriodLeaveSummary();
			oFilter.ShowDialog(this, m_oConnection, LeaveSummaryReportEnum.Employee);		
		}

		private void mnuLeaveSummaryReason_Click(object sender, System.EventArgs e)
		{
			frmFilterEmployeesPeriodLeaveSummary oFilter = new frmFilterEmployeesPeriodLeaveSummary();
			oFilter.ShowDialog(this, m_oConnection, LeaveSummaryReportEnum.Reason);		
		}

		private void mnuLeaveSummaryManager_Click(object sender, System.EventArgs e)
		{
			frmFilterEmployeesPeriodLeaveSummary oFilter = new frmFilterEmployeesPeriodLeaveSummary();
			oFilter.ShowDialog(this, m_oConnection, LeaveSummaryReportEnum.Manager);				
		}

		private void mnuLeaveSummaryDepartment_Click(object sender, System.EventArgs e)
		{
			frmFilterEmployeesPeriodLeaveSummary oFilter = new frmFilterEmployeesPeriodLeaveSummary();
			oFilter.ShowDialog(this, m_oConnection, LeaveSummaryReportEnum.Department);				
		}

		private void mnuLeaveSummaryShift_Click(object sender, System.EventArgs e)
		{
			frmFilterEmployeesPeriodLeaveSummary oFilter = new frmFilterEmployeesPeriodLeaveSummary();
			oFilter.ShowDialog(this, m_oConnection, LeaveSummaryReportEnum.Shift);				
		}

		private void mnuLeaveSummaryLocation_Click(object sender, System.EventArgs e)
		{
			frmFilterEmployeesPeriodLeaveSummary oFilter = new frmFilterEmployeesPeriodLeaveSummary();
			oFilter.ShowDialog(this, m_oConnection, LeaveSummaryReportEnum.Location);								
		}

		private void mnuLeaveSummaryWeekday_Click(object sender, System.EventArgs e)
		{
			frmFilterEmployeesPeriodLeaveSummary oFilter = new frmFilterEmployeesPeriodLeaveSummary();
			oFilter.ShowDialog(this, m_oConnection, LeaveSummaryReportEnum.Weekday);				
		}

		private void mnuLeaveSummaryDivision_Click(object sender, System.EventArgs e)
		{
			frmFilterEmployeesPeriodLeaveSummary oFilter = new frmFilterEmployeesPeriodLeaveSummary();
			oFilter.ShowDialog(this, m_oConnection, LeaveSummaryReportEnum.Division);				
		}

		private void mnuOpenFolder_Click(object sender, System.EventArgs e)
		{
			OpenFolder();
		}

		private void OpenFolder()
		{
			m_oCompanySettings.OpenFolder();
		}

		private void mnuCopyFolderToClipboard_Click(object sender, System.EventArgs e)
		{
			// Does the same as the toolbar's copy-path button, calling the company settings
			// directly.
			m_oCompanySettings.CopyPathToClipboard(m_oUserSettings,this);
		}

		private void mnu1EmployeeBenefit_Click(object sender, System.EventArgs e)
		{
			NullableID oPersonID = GetPersonIDFromForm();
			frmFilterEmployeeBenefitEnrollment oFilter = new frmFilterEmployeeBenefitEnrollment();
			// The company currency is set on the filter before it is shown so the report can use
			// it.
			oFilter.Currency = m_oCompanySettings.Currency;
			oFilter.ShowDialog(this, m_oConnection, oPersonID);
		}

		private void mnuCompensationHistoryEmployee_Click(object sender, System.EventArgs e)
		{
			NullableID oPersonID = GetPersonIDFromForm();
			frmFilterEmployeeSub oForm = new frmFilterEmployeeSub();
			oForm.ShowDialog(this, m_oConnection, oPersonID, ApexReports.EmployeeProfileReportSectionEnum.CompensationHistory, "Filter Compensation History");
		}

		private void mnuSuccessionSummary_Click(object sender, EventArgs e)
		{
			// The report is built in the ClickPreview handler, which runs while this modal filter
			// is open. The filter dialog is therefore still available when the handler runs.
			frmFilterInitials frmFilter = new frmFilterInitials();
			frmFilter.ClickPreview += new EventHandler(frmFilterInitials_ClickPreviewSummary);
			frmFilter.ShowDialog(this, m_oConnection, "Succession Summary", true);
		}

		/// <summary>
		/// Reads the succession summary for the filter's organization choice and shows it in a new
		/// report viewer. The DataReader is turned into a DataTable inside the try, so every row is
		/// read before the finally closes the connection.
		/// </summary>
		private void frmFilterInitials_ClickPreviewSummary(object sender, EventArgs e)
		{
			frmFilterInitials frmFilter = sender as frmFilterInitials;

			SuccessionSummaryReport rptSummary = new SuccessionSummaryReport();

			DataTable objSummary = null;
			m_oConnection.Open();
			try
			{
				objSummary = Data.ConvertDataReaderToDataTable(EmployeeSuccessors.SummarizeSuccession(m_oConnection,
					frmFilter.GetEmployeeOrgFilter()));
			}
			finally
			{
				m_oConnection.Close();
			}

			// With rows, the filter closes and the viewer opens modeless. With no rows, the filter
			// stays open so the user can change the choice and preview again.
			if(objSummary.Rows.Count > 0)
			{
				rptSummary.DataSource = objSummary;
				rptSummary.RunSummary(objSummary, frmFilter.ShowInitials);

				frmFilter.Close();

				frmReportViewer frmViewer = new frmReportViewer();
				frmViewer.Show(this, rptSummary);
			}
			else
				StandardMsgs.Inform("No data found based on the filter you selected", "Empty Report");
		}

		private void mnuSuccessionItemization_Click(object sender, EventArgs e)
		{
			frmFilterInitials frmFilter = new frmFilterInitials();
			frmFilter.ClickPreview += new EventHandler(frmFilterInitials_ClickPreviewItemization);
			frmFilter.ShowDialog(this, m_oConnection, "Succession Itemization", false);
		}

		/// <summary>
		/// Same flow as the summary preview, but it lists the individual successor rows and calls
		/// RunItemization, which takes no ShowInitials flag.
		/// </summary>
		private void frmFilterInitials_ClickPreviewItemization(object sender, EventArgs e)
		{
			frmFilterInitials frmFilter = sender as frmFilterInitials;

			SuccessionSummaryReport rptSummary = new SuccessionSummaryReport();

			DataTable objSummary = null;
			m_oConnection.Open();
			try
			{
				objSummary = Data.ConvertDataReaderToDataTable(EmployeeSuccessors.ListAsDataReader(m_oConnection,
					frmFilter.GetEmployeeOrgFilter()));
			}
			finally
			{
				m_oConnection.Close();
			}

			if (objSummary.Rows.Count > 0)
			{
				rptSummary.DataSource = objSummary;
				rptSummary.RunItemization(objSummary);

				frmFilter.Close();

				frmReportViewer frmViewer = new frmReportViewer();
				frmViewer.Show(this, rptSummary);
			}
			else
				StandardMsgs.Inform("No data found based on the filter you selected", "Empty Report");
		}

		private void mnuHolidays_Click(object sender, EventArgs e)
		{
			frmHolidays frmForm = new frmHolidays();
			frmForm.ShowDialog(this, m_oConnection);
		}

		private void mnuAttendanceHistory_Click(object sender, EventArgs e)
		{
			NullableID oPersonID = GetPersonIDFromForm();
			frmAttendanceHistoryFilter oFilter = new frmAttendanceHistoryFilter();
			// Passes the period option and the person taken from the current form so the
			// attendance filter can start from them.
			oFilter.ShowDialog(this, m_oConnection, this.GetPeriodOptionFromForm(), oPersonID);
		}

		private void mnuListCertifiedEmployees_Click(object sender, EventArgs e)
		{
			frmFilterCertificationListEmployees frmForm = new frmFilterCertificationListEmployees();
			frmForm.ShowDialog(this, m_oConnection);
		}

		private void mnuListEmployeesExpiredCertification_Click(object sender, EventArgs e)
		{
			Reports.RunExpiredCertificationsReport(this, m_oConnection);
		}

		private void mnuCertificationsHeldByEachEmployee_Click(object sender, EventArgs e)
		{
			frmFilterCheckActive frmForm = new frmFilterCheckActive();
			frmForm.ShowDialog(this, m_oConnection);
		}

		/// <summary>
		/// Builds the immigration report from four tables read under one open connection. The three
		/// list calls differ only in their integer argument, and their tables go to Run in that
		/// order.
		/// </summary>
		private void mnuImmigration_Click(object sender, EventArgs e)
		{
			ImmigrationSummaryReport rptImmigration = new ImmigrationSummaryReport();
			DataTable dtStats = null;
			DataTable dtVisas = null;
			DataTable dtPassports = null;
			DataTable dtWorks = null;
			m_oConnection.Open();
			try
			{
				dtStats = I9Statuses.ImmigrationSummaryTable(m_oConnection);
				dtVisas = Data.ConvertDataReaderToDataTable(I9Statuses.ListVisaPassportAsDataReader(m_oConnection, 1));
				dtPassports = Data.ConvertDataReaderToDataTable(I9Statuses.ListVisaPassportAsDataReader(m_oConnection, 2));
				dtWorks = Data.ConvertDataReaderToDataTable(I9Statuses.ListVisaPassportAsDataReader(m_oConnection, 3));
			}
			finally
			{
				m_oConnection.Close();
			}
			rptImmigration.Run(dtStats, dtVisas, dtPassports, dtWorks);
			// Emptiness is decided by the report after Run, not by row counts here, and only a
			// non-empty report opens a viewer.
			if (!rptImmigration.IsEmptyReport)
			{
				frmReportViewer frmViewer = new frmReportViewer();
				frmViewer.Show(this, rptImmigration);
			}
			else
				StandardMsgs.Inform("No data found based on the filter you selected", "Empty report");
		}

        /// <summary>
        /// Wraps MailMerge in an event-handler signature so it can be attached to a menu event.
        /// </summary>
        private void MailMerge(object sender, EventArgs e)
        {
            MailMerge();
        }

        private void mnuExportAdd_Click(object sender, EventArgs e)
        {
            frmExports frm = new frmExports();
            // Passes RefreshExportMenuItems as a callback, so the exports form can rebuild the
            // export menus after it changes the list.
            frm.Show(this, m_oConnection, new VoidDelegate(RefreshExportMenuItems));
        }

        private void mnuPositions_Click(object sender, EventArgs e)
        {
            frmPositions frmPositions = new frmPositions();
            frmPositions.Show(this, m_oConnection, m_oRequerySyncs.PositionsSync, m_oCompanySettings.Currency);
        }

        private void MailMerge()
        {
            frmMailMergeOptions cSetup = new frmMailMergeOptions();
            // The mail merge options receive the connection together with the stored SSPI flag and
            // password held by this form.
            cSetup.ShowDialog(this, m_oConnection, m_fSSPI, m_tPassword, m_oGlobal.Help);
        }

        /// <summary>
        /// Rebuilds every export menu from the current export list. The list is read first and the
        /// connection is closed in finally, before any menu is touched.
        /// </summary>
        private void RefreshExportMenuItems()
        {
            m_oConnection.Open();

            ExportSelect[] oSelect;
            try
            {
                oSelect = Exports.List(m_oConnection);
            }
            finally
            {
                m_oConnection.Close();
            }

            // Items to remove are gathered first, because removing items from MenuItems while
            // enumerating it would break the foreach. The separator and the Add item are kept.
            ArrayList oToDelete = new ArrayList();
            foreach (MenuItem oItem in mnuExport.MenuItems)
                if (oItem != mnuExportSep && oItem != mnuExportAdd)
                    oToDelete.Add(oItem);
            foreach (object o in oToDelete)
            {
                MenuItem oItem = (MenuItem)o;
                mnuExport.MenuItems.Remove(oItem);
            }

            // The hash is cleared together with the menus, so stale menu items cannot keep mapping
            // to removed exports.
            m_oMenuExportHash.Clear();
            mnuExport2.MenuItems.Clear();
            mnuExport3.MenuItems.Clear();
            MenuItem oMenu;
            foreach (ExportSelect oExport in oSelect)
            {
                oMenu = new MenuItem(oExport.Interface, new EventHandler(OpenExport_MenuItemClick));
                m_oMenuExportHash.Add(oMenu, oExport);
                // Each insert goes at the separator's current index, which pushes the separator
                // down one place. The exports therefore appear above it in list order; for
                // example, exports A and B give A, B, separator, Add.
                mnuExport.MenuItems.Add(mnuExportSep.Index, oMenu);

                // Each export gets three MenuItem objects, one per menu, all keyed in the hash to
                // the same ExportSelect. The clones are made from the previous item, so they keep
                // its Click handler.
                oMenu = oMenu.CloneMenu();
                m_oMenuExportHash.Add(oMenu, oExport);
                mnuExport2.MenuItems.Add(oMenu);

                oMenu = oMenu.CloneMenu();
                m_oMenuExportHash.Add(oMenu, oExport);
                mnuExport3.MenuItems.Add(oMenu);
            }

            // do the same for the copies (ugly)
            mnuExport2.MenuItems.Add(mnuExportSep.CloneMenu());
            // mnuExport2 and mnuExport3 were cleared completely, so copies of the separator and
            // Add item are appended after the exports to match the main menu's layout.
            mnuExport2.MenuItems.Add(mnuExportAdd.CloneMenu());
            mnuExport3.MenuItems.Add(mnuExportSep.CloneMenu());
            mnuExport3.MenuItems.Add(mnuExportAdd.CloneMenu());
        }

        private void OpenExport_MenuItemClick(object sender, EventArgs e)
        {
            int iBatchID;
            DialogResult oRes = System.Windows.Forms.DialogResult.OK;

            // The clicked MenuItem itself is the hash key, so only items registered by
            // RefreshExportMenuItems resolve to an export.
            ExportSelect oExport = (ExportSelect)m_oMenuExportHash[sender];
            // Exports that use a filter take both the result and the batch ID from the filter
            // dialog. Cancelling it leaves oRes not OK, and no output window opens.
            if (oExport.ShowFilter)
            {
                frmExportFilter oFilter = new frmExportFilter();
                oFilter.ShowDialog(this, m_oConnection, oExport.ExportID);
                oRes = oFilter.DialogResult;
                iBatchID = oFilter.BatchID;
            }
            else
            {
                NullableID oNull = new NullableID();
                m_oConnection.Open();
                try
                {
                    // Without a filter, a batch is created with every optional argument empty.
                    // oRes stays OK, so the output window always opens in this branch.
                    iBatchID = BAMUtilities.Batch(m_oConnection, oNull, false, oNull, oNull, oNull, oNull, oNull, new TriState());
                }
                finally
                {
                    m_oConnection.Close();
                }
            }
            if (oRes == System.Windows.Forms.DialogResult.OK)
            {
                frmHugeTextBox oForm = new frmHugeTextBox();
                oForm.Show(this, m_oConnection, oExport.ExportID, iBatchID);
            }
        }

		private void mnuManyTimecards_Click(object sender, System.EventArgs e)
		{
			AddTimecards();
		}

		private void mnuBenefitsList_Click(object sender, System.EventArgs e)
		{
			frmBenefits frmBenefits = new frmBenefits();
			// The shared benefits grid form is passed into the benefits dialog together with the
			// help object and the company currency.
			frmBenefits.ShowDialog(this, m_oConnection, m_oGlobal.Help, m_oBenefitsGridForm, m_oCompanySettings.Currency);
		}
	}
}
