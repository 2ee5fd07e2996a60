/*
 * Menu handlers for the main window that open the benefits, payroll, task, leave, report, backup
 * and help forms. Each handler builds the target form and passes it the state the main window
 * holds: the connection, the help object, company and user settings, and requery syncs. Handlers
 * that act on one employee go through OpenFindPersonForm with a callback that opens that person on
 * the matching tab. Closing the main window ends the application, and the About dialog resets the
 * window title when it returns.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace InstantHR
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		private void mnuBenefitsAddStandard_Click(object sender, System.EventArgs e)
		{
			ApexBenefits.frmBenefitStandard oForm = new ApexBenefits.frmBenefitStandard();
			// The standard benefit form gets the company currency setting along with the
			// connection and help object; the TDRP form below gets no currency.
			oForm.ShowDialog(this, m_oConnection, m_oGlobal.Help, m_oCompanySettings.Currency);
		}

		private void mnuBenefitsAddTDRP_Click(object sender, System.EventArgs e)
		{
			ApexBenefits.frmTDRP oForm = new ApexBenefits.frmTDRP();
			oForm.ShowDialog(this, m_oConnection, m_oGlobal.Help);
		}

		private void mnuPayrollWizard_Click(object sender, System.EventArgs e)
		{
			ApexLedgerCtls.frmPayrollWizard oForm = new ApexLedgerCtls.frmPayrollWizard();
			oForm.ShowDialog(this, m_oConnection);
		}

		private void mnuBenefitsGrid_Click(object sender, System.EventArgs e)
		{
			// Delegates to OpenBenefitsGrid, which other code can call without a menu event.
			OpenBenefitsGrid();
		}

		private void OpenBenefitsGrid()
		{
			// m_oBenefitsGridForm is a field, so the same grid form is shown again on each call
			// rather than rebuilt; OpenPersonBenefits is handed in as the callback for opening a
			// person from the grid.
			m_oBenefitsGridForm.Show(this, m_oConnection, m_oGlobal.Help,
				new ApexBaseClasses.IntDelegate(OpenPersonBenefits), m_oCompanySettings.Currency);
		}

		private void mnuTasksAdd_Click(object sender, System.EventArgs e)
		{
			ApexActivitiesCtls.frmTask oForm = new ApexActivitiesCtls.frmTask();
			// Show rather than ShowDialog, so the task form is modeless; it gets the tasks requery
			// sync and OpenPerson as its callback for opening a person on a given tab.
			oForm.Show(this, m_oRequerySyncs.TasksSync, m_oConnection, m_oGlobal.Help,
				new ApexHRClasses.IntPersonTabDelegate(OpenPerson));
		}

		private void mnuTimecardsFind_Click(object sender, System.EventArgs e)
		{
			// These find-person handlers differ only in the callback they pass, which decides
			// which tab of the chosen person opens.
			OpenFindPersonForm(new ApexBaseClasses.IntDelegate(OpenPersonTimecards));
		}

		private void mnuBenefitsFind_Click(object sender, System.EventArgs e)
		{
			OpenFindPersonForm(new ApexBaseClasses.IntDelegate(OpenPersonBenefits));
		}

		private void mnuBenefitsCOBRA_Click(object sender, System.EventArgs e)
		{
			OpenFindPersonForm(new ApexBaseClasses.IntDelegate(OpenPersonCOBRA));
		}

		private void mnuChecklistExit_Click(object sender, System.EventArgs e)
		{
			ApexEmployeeCtls.frmChecklistExit oForm = new ApexEmployeeCtls.frmChecklistExit();
			oForm.ShowDialog(this, m_oConnection);
		}

		private void mnuRemindersEnable_Click(object sender, System.EventArgs e)
		{
			ApexCompanyCtls.frmCompany oForm = new ApexCompanyCtls.frmCompany();
			// Opens the full company settings dialog, preselecting its Reminders tab.
			oForm.ShowDialog(this, m_oConnection, m_oUserSettings, m_oCompanySettings,
				m_oRequerySyncs.LocationsSync, m_oGlobal.Help,
				ApexCompanyCtls.CompanySettingsTabEnum.Reminders);
		}

		private void mnuLeaveForOneEmployee_Click(object sender, System.EventArgs e)
		{
			OpenFindPersonForm(new ApexBaseClasses.IntDelegate(OpenPersonLeave));
		}

		private void mnuCompanySetup_Click(object sender, System.EventArgs e)
		{
			OpenCompanySetupWizard();
		}

		private void frmMain_Closed(object sender, System.EventArgs e)
		{
			// Mono's Application.Exit raises Closing again once the children are gone; the
			// settings saved by the first Closing stand.
			Closing -= new System.ComponentModel.CancelEventHandler(frmMain_Closing);
			// Ending the application here also tears down any MDI child forms still open.
			Application.Exit();
		}

		private void mnuRoster_Click(object sender, System.EventArgs e)
		{
			ApexReports.frmTabularReportFilter oForm = new ApexReports.frmTabularReportFilter();
			// The main form is passed twice, as dialog owner and again as a separate argument.
			oForm.ShowDialog(this, this, m_oConnection, 
				1, false);

			// Rebuilds the tabular report menu entries only when the filter form reports that it
			// saved.
			if (oForm.Saved)
				RefreshTabularReportMenuItems();
		}

		private void mnuTurnoverSummary_Click(object sender, System.EventArgs e)
		{
			ApexReports.frmTurnoverSummaryFilter oForm = new ApexReports.frmTurnoverSummaryFilter();
			oForm.ShowDialog(this, m_oConnection);
		}

		private void mnuReportsBirthdayCalendar_Click(object sender, System.EventArgs e)
		{
			ApexReports.frmFilterCalendarBirthday oForm = new ApexReports.frmFilterCalendarBirthday();
			oForm.ShowDialog(this, m_oConnection);
		}

		private void mnuHolidaysReports_Click(object sender, System.EventArgs e)
		{
			ApexReports.frmFilterYear oForm = new ApexReports.frmFilterYear();
			oForm.ShowDialog(this, m_oConnection);
		}

		private void mnuReportsExitInterviewForEmployee(object sender, System.EventArgs e)
		{
			// The exit checklist report asks for one employee first and uses the Checklist section
			// of the profile report.
			AskEmployee(ApexReports.EmployeeProfileReportSectionEnum.Checklist, "Exit Checklist");
		}

		private void mnuReportsEEO(object sender, System.EventArgs e)
		{
			ApexCompanyCtls.frmCompanyEEO oForm = new ApexCompanyCtls.frmCompanyEEO();
			oForm.ShowDialog(this, m_oGlobal);
		}

		private void mnuReportCountByManager_Click(object sender, System.EventArgs e)
		{
			ApexReports.frmCountOfEmployeesFilter oForm = new ApexReports.frmCountOfEmployeesFilter();
			// The four count-of-employees handlers differ only in which of the four flags is true:
			// first here, then second, third and fourth in the handlers below.
			oForm.ShowDialog(this, m_oConnection, true, false, false, false);
		}

		private void mnuReportCountByDepartment_Click(object sender, System.EventArgs e)
		{
			ApexReports.frmCountOfEmployeesFilter oForm = new ApexReports.frmCountOfEmployeesFilter();
			oForm.ShowDialog(this, m_oConnection, false, true, false, false);
		}

		private void mnuReportCountByDivision_Click(object sender, System.EventArgs e)
		{
			ApexReports.frmCountOfEmployeesFilter oForm = new ApexReports.frmCountOfEmployeesFilter();
			oForm.ShowDialog(this, m_oConnection, false, false, true, false);
		}

		private void mnuReportCountByLocation_Click(object sender, System.EventArgs e)
		{
			ApexReports.frmCountOfEmployeesFilter oForm = new ApexReports.frmCountOfEmployeesFilter();
			oForm.ShowDialog(this, m_oConnection, false, false, false, true);
		}

		private void mnuReportCurrentCompensation_Click(object sender, System.EventArgs e)
		{
			ApexReports.frmFilterAdvancedCompensation oForm = new ApexReports.frmFilterAdvancedCompensation();
			oForm.ShowDialog(this, m_oConnection, m_oCompanySettings.Company);
		}

        private void mnuReportListBenefits_Click(object sender, System.EventArgs e)
        {
            ApexReports.BenefitList oReport = new ApexReports.BenefitList();
            // The report runs against the connection before the viewer is created, so the viewer
            // opens on an already filled report.
            oReport.Run(m_oConnection);

            ApexReports.frmReportViewer oFormBen = new ApexReports.frmReportViewer();
            // The viewer is modeless, owned by the main window.
            oFormBen.Show(this, oReport);
        }

        private void mnuReportBenefitSelections2_Click(object sender, System.EventArgs e)
        {
            ApexReports.frmFilterBenefit oForm = new ApexReports.frmFilterBenefit();
            oForm.ShowDialog(this, m_oConnection, m_oCompanySettings.Currency);
        }

        private void mnuReportCOBRAEnrollment_Click(object sender, System.EventArgs e)
        {
            // The COBRA report goes through a static helper that takes the owner window and the
            // connection.
            ApexReports.Reports.RunCOBRAReport(this, m_oConnection);
        }

        private void mnuReportListAnniversaries_Click(object sender, System.EventArgs e)
        {
            ApexReports.frmFilterAdvancedMMAnniversary oForm = new ApexReports.frmFilterAdvancedMMAnniversary();
            oForm.ShowDialog(this, m_oConnection);
        }

        private void mnuReportBirthdaysList_Click(object sender, System.EventArgs e)
        {
            ApexReports.frmFilterAdvancedMMBday oForm = new ApexReports.frmFilterAdvancedMMBday();
            oForm.ShowDialog(this, m_oConnection);
        }

        private void mnuReportListReviews_Click(object sender, System.EventArgs e)
        {
            ApexReports.frmFilterEmployeesPeriodReviews oForm = new ApexReports.frmFilterEmployeesPeriodReviews();
            oForm.ShowDialog(this, m_oConnection);
        }

		private void mnuBackup_Click(object sender, System.EventArgs e)
		{
			ApexCompanyCtls.frmBackup oForm = new ApexCompanyCtls.frmBackup();
			// Backup starts through Start, with the connection first and the owner second, rather
			// than through a ShowDialog overload.
			oForm.Start(m_oConnection, this);
		}

		private void mnuPurchase_Click(object sender, System.EventArgs e)
		{
			// The product key and this window's handle go to the browser helper.
			ApexHRClasses.Browser.OpenPurchaseUrl(m_oCompanySettings.Key, this.Handle);
		}

		private void mnuExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void mnuAbout_Click(object sender, System.EventArgs e)
		{
			AssemblyName oAssemblyName = Assembly.GetExecutingAssembly().GetName();
			// The version string comes from the running assembly's version, not from any setting.
			string sVersion = oAssemblyName.Version.ToString();
			ApexCompanyCtls.frmAbout oForm = new ApexCompanyCtls.frmAbout();
			oForm.ShowDialog(this, m_oConnection, m_oCompanySettings, m_oUserSettings, sVersion);
			// The title is rebuilt after the dialog closes because the dialog was handed the
			// company settings and Product is read again from them.
			Text = "Instant " + m_oCompanySettings.Product;
		}

		private void mnuEmailSupport_Click(object sender, System.EventArgs e)
		{
			ApexHRClasses.Browser.OpenSupportUrl(this.Handle);
		}

		private void mnuHelpManual_Click(object sender, System.EventArgs e)
		{
			m_oGlobal.Help.ShowHelp(ApexHRClasses.HelpTopicEnum.Manual);
		}

		private void mnuLeaveAdjust_Click(object sender, System.EventArgs e)
		{
			ApexLeaveCtls.frmLeaveEarned oForm = new ApexLeaveCtls.frmLeaveEarned();
			// A new NullableID is passed as the ID argument of the insert dialog.
			oForm.ShowDialogForInsert(this, m_oGlobal, new ApexBaseClasses.NullableID());
		}

		private void mnuLeaveSetupWizard_Click(object sender, System.EventArgs e)
		{
			OpenLeaveWizard();
		}

		private void OpenLeaveWizard()
		{
			ApexWizards.frmLWizard oForm = new ApexWizards.frmLWizard();
			// The leave wizard receives the whole requery sync set, not a single sync.
			oForm.ShowDialog(this, m_oConnection, m_oRequerySyncs, m_oGlobal.Help);
		}

		private void mnuTimecardPayroll_Click(object sender, System.EventArgs e)
		{
			ApexReports.frmFilterAdvancedTCSummary oForm = new ApexReports.frmFilterAdvancedTCSummary();
			// The timecard summary filter gets the company currency setting.
			oForm.ShowDialog(this, m_oConnection, m_oCompanySettings.Currency);
		}
	}
}
