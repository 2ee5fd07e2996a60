using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ApexBaseCtls;
using ApexBaseClasses;
using ApexHRClasses;
using ApexBOs;


namespace InstantHR {
    public partial class frmMain : System.Windows.Forms.Form {

        private void mnuLeaveTypes_Click(object sender, System.EventArgs e) {
            ApexLeaveCtls.frmLeaveTypes oForm = new ApexLeaveCtls.frmLeaveTypes();
            oForm.ShowDialog(this, m_oConnection);
            oForm.Dispose();
        }

        private void mnuLeavePlans_Click(object sender, System.EventArgs e) {
            ApexLeaveCtls.frmLeavePlans oForm = new ApexLeaveCtls.frmLeavePlans();
            oForm.ShowDialog(this, m_oConnection, m_oRequerySyncs.LeaveSync, m_oRequerySyncs.LeavePlanSync);
        }

        private void AddEmployee(object sender, System.EventArgs e) {
            AddEmployee();
        }

        private void AddEmployee() {
            // The connection is opened only for the permission lookup and is closed in finally.
            // The add dialog opens it again itself through InsertEmployee.
            m_oConnection.Open();
            ReadWriteCreateDeleteEnum eRights;
            try {
                eRights = Permissions.GetPermissionOnObjectForCurrentUser(m_oConnection, PermissionObjectEnum.PeopleTable);
            }
            finally {
                m_oConnection.Close();
            }
            // The rights are a bit flag set. Only the Create bit matters for adding an employee,
            // and Read or Write alone do not allow it.
            if ((eRights & ReadWriteCreateDeleteEnum.Create) == 0) {
                StandardMsgs.Warn(this, "You lack create employee permission.", "Permission Denied");
                return;
            }

            // The add dialog does not insert the record itself. It calls InsertEmployee through
            // this delegate, which returns the new person's ID.
            InsertPersonDelegate d = new ApexBOs.InsertPersonDelegate(this.InsertEmployee);
            // The ID stays null unless the dialog returns OK. A cancelled add therefore neither
            // opens a person window nor requeries the explorer.
            ApexBaseClasses.NullableID nPersonID = new ApexBaseClasses.NullableID();
            ApexPeopleCtls.frmPersonAdd oForm = new ApexPeopleCtls.frmPersonAdd();
            oForm.ShowDialog(this, m_oConnection, "Add Employee", d);
            if (oForm.DialogResult == System.Windows.Forms.DialogResult.OK) {
                nPersonID.ID = oForm.PersonID;
                nPersonID.IsNull = false;
            }
            oForm.Dispose();

            if (!nPersonID.IsNull) {
                // The new person opens on the first tab with hiring turned on. The explorer is
                // then requeried so the new row appears in it.
                this.OpenPerson(nPersonID.ID, PersonTabEnum.General, true);
                ctlPeopleExplorer1.Requery();
            }
        }

        private int InsertEmployee(string title, string first, string middle, string last,
            string suffix, string credentials) {
            m_oConnection.Open();
            try {
                return ApexBOs.Employees.Insert(m_oConnection, title, first, middle, last, suffix, credentials);
            }
            finally {
                m_oConnection.Close();
            }
        }
        
        /// <summary>
        /// Opens a person form and brings them to the leave tab.  The is needed because leave events og workflow rollbacks
        /// need to open a person to leave.
        /// </summary>
        /// <param name="personID">The person</param>
        public void OpenPersonLeave(int personID) {
            OpenPerson(personID, PersonTabEnum.Leave, false);
        }

        /// <summary>
        /// Opens a person form and brings the user to the benefits tab.
        /// </summary>
        /// <param name="personID">The person</param>
        public void OpenPersonBenefits(int personID) {
            OpenPerson(personID, PersonTabEnum.Benefits, false);
        }

        /// <summary>
        /// Opens a person form and brings the user to the COBRA tab.
        /// </summary>
        /// <param name="personID">The person</param>
        public void OpenPersonCOBRA(int personID) {
            OpenPerson(personID, PersonTabEnum.COBRA, false);
        }

        /// <summary>
        /// Opens a person and displays the first tab.
        /// </summary>
        /// <param name="personID">The person</param>
        public void OpenPerson(int personID) {
            OpenPerson(personID, PersonTabEnum.General, false);
        }

        /// <summary>
        /// Opens a person and switches to a given tab.
        /// </summary>
        /// <param name="personID">The person</param>
        /// <param name="tab">The tab</param>
        public void OpenPerson(int personID, PersonTabEnum tab) {
            OpenPerson(personID, tab, false);
        }

        /// <summary>
        /// Opens a person and given them a timecard tab.  This is needed by some workflow rollbacks.
        /// </summary>
        /// <param name="personID">The person</param>
        private void OpenPersonTimecards(int personID) {
            OpenPerson(personID, PersonTabEnum.Timecards, false);
        }

        /// <summary>
        /// Opens a person
        /// </summary>
        /// <param name="personID">Id of the person to edit</param>
        /// <param name="tab">The initial page of the wizard to view</param>
        private void OpenPerson(int personID, PersonTabEnum tab, bool hirePerson) {

            // The people grid must lock this person's row before a person window opens. If another
            // row has unsaved edits, the lock fails and the user is asked to save first. Answering
            // No leaves the person unopened without any message.
            if (m_oPeopleGridForm.LockRowInGrid(personID)) {
                MyOpenPerson(personID, tab, hirePerson);
            }
            else {
                DialogResult eAnswer = StandardMsgs.Ask(this, "You cannot open this person until you save" +
                    " your changes to the people grid. Do you want to save those changes now?", "Changes Not Saved");
                if (eAnswer == DialogResult.Yes) {
                    m_oPeopleGridForm.Save();
                    // After a successful save the lock is tried once more. If it still fails, that
                    // is treated as an error rather than asking again, so the user cannot end up
                    // in a prompt loop.
                    bool fLocked = m_oPeopleGridForm.LockRowInGrid(personID);
                    if (fLocked) {
                        MyOpenPerson(personID, tab, hirePerson);
                    }
                    else {
                        throw new ApplicationException("Could not lock row after save.");
                    }
                }
            }
        }
        
        /// <summary>
        /// Opens a person form.
        /// </summary>
        /// <param name="personID">The person to open</param>
        /// <param name="tab">The tab to show for a given person</param>
        /// <param name="hirePerson">If true the workflow framework will helphire the person</param>
        private void MyOpenPerson(int personID, PersonTabEnum tab, bool hirePerson) {
            bool fPersonOpen = false;
            // DateTime.MinValue means "no visible, non-minimized person window found yet". Later
            // steps only copy size or state once this has changed from MinValue.
            DateTime tmLastThatShown = DateTime.MinValue;
            int nHeight = 0;
            int nWidth = 0;
            FormWindowState eState = FormWindowState.Normal;
            frmPerson oPersonForm;

            foreach (Form oChild in this.MdiChildren) {
                oPersonForm = oChild as frmPerson;
                if (oPersonForm != null && oPersonForm.Visible == true) {
                    //the above if statement tests whether the form is a person form
                    //(a frmPerson) If so it is one of our person forms open
                    if (oPersonForm.LastShown > tmLastThatShown && oPersonForm.WindowState != FormWindowState.Minimized) {
                        tmLastThatShown = oPersonForm.LastShown;
                        //this is the last shown form so far keep rembre to keep track
                        //so we can open the next from with the same dimension
                        //and windows postion
                        nHeight = oPersonForm.Height;
                        nWidth = oPersonForm.Width;
                        eState = oPersonForm.WindowState;
                    }

                    // Finding the person already open ends the scan early. In that case no new
                    // form is made, so the size gathered so far is not used.
                    if (oPersonForm.PersonID == personID) {
                        oPersonForm.BringToFront();
                        oPersonForm.Focus();
                        //if the person is already open and we want it on a specifc tab
                        //we must simply move it to a given tab
                        oPersonForm.GotoTab(tab);
                        fPersonOpen = true;
                        break;
                    }
                }
            }

            // The stored profile size is used only when no person window could supply one and the
            // user has chosen to keep person window positions. Otherwise the new form keeps its
            // default size.
            if (tmLastThatShown == DateTime.MinValue && m_oUserSettings.PersonWindowPosition) {
                //if tmLastThatShown is empty none of the forms listed are
                //person form so we want to initialize the last size for the current
                //to the user profile settings
                tmLastThatShown = DateTime.Now;
                // A stored maximize flag wins over the stored height and width, which are then
                // left at 0 and not applied.
                if (m_oUserSettings.PersonWindowMaximize) {
                    eState = FormWindowState.Maximized;
                }
                else {
                    nHeight = m_oUserSettings.PersonWindowHeight;
                    nWidth = m_oUserSettings.PersonWindowWidth;
                }
            }

            frmPerson frmEdit;
            
            if (!fPersonOpen) {
                //if the person is not open we must check get a form
                //from the person form bank...which may have to open a form
                //to get this information...either way the bank will return
                //a form...we can open it because it will not actully be visible

                frmEdit = m_oPersonFormBank.GetInvisibleForm();
                // The size is set before Show, while the form is still invisible, so it never
                // appears at its default size first. Only a Normal state uses nWidth and nHeight.
                if (tmLastThatShown != DateTime.MinValue && eState == FormWindowState.Normal) {
                    frmEdit.Size = new System.Drawing.Size(nWidth, nHeight);
                }

                frmEdit.Show(m_oGlobal, personID, this, m_oBenefitsGridForm, ctlPeopleExplorer1, m_oPeopleGridForm,
                     tab, new ApexHRClasses.IntPersonTabDelegate(this.OpenPerson));

                // Maximizing is done after Show. A form that has not been shown yet would not
                // reliably keep the Maximized state.
                if (tmLastThatShown != DateTime.MinValue && eState == FormWindowState.Maximized) {
                    frmEdit.WindowState = FormWindowState.Maximized;
                }

                // hirePerson is true only when the call comes from AddEmployee. It starts the hire
                // step on the freshly opened form.
                if (hirePerson) {
                    frmEdit.Hire();
                }
            }
        }


        private void RefreshTabularReportMenuItems() {
            ListItem[] rgTemplates;
            //load all the report templates...this function populates the hash menu:
            //the keys are the menu items and the text is the report template number
            m_oConnection.Open();
            try {
                rgTemplates = ApexBOs.ReportTemplates.ListAsItems(m_oConnection);
            }
            finally {
                m_oConnection.Close();
            }

            //build an array of the report templates from list 
            //we are just clearing the current menu so that we can add the reports again
            ArrayList oTempMenuItems = new ArrayList();
            // Items to drop are copied into a separate list first, because removing from MenuItems
            // while looping over it would break the enumeration. The separator and the Add item
            // are kept, so the submenu always ends with them.
            foreach (MenuItem oMenuItem in mnuReportTabular.MenuItems) {
                if (oMenuItem != mnuReportTabularSep && oMenuItem != mnuReportTabularAdd) {
                    oTempMenuItems.Add(oMenuItem);
                }
            }
            foreach (object oMenuItemVoid in oTempMenuItems) {
                MenuItem oMenuItem = (MenuItem)oMenuItemVoid;
                mnuReportTabular.MenuItems.Remove(oMenuItem);
            }

            //now that we have cleared the hash just build another one from an updated array
            //of list items
            m_oMenuTabularReportHash.Clear();

            //now build a new list from the report templates
            foreach (ListItem oTemplate in rgTemplates) {
                MenuItem oMenuItem = new MenuItem(oTemplate.Text);
                oMenuItem.Click += new System.EventHandler(this.OpenTabularReport_MenuItemClick);
                m_oMenuTabularReportHash.Add(oMenuItem, oTemplate);
                // Each new item is inserted at the separator's current index. The separator moves
                // down one place each time, so the templates keep their list order and always sit
                // above the separator and the Add item.
                mnuReportTabular.MenuItems.Add(mnuReportTabularSep.Index, oMenuItem);
            }
        }
        
        /// <summary>
        /// When the user clicks one of the tab report MenuItems to open.
        /// On the window the end user wants to either open a report or delete it.
        /// </summary>
        private void OpenTabularReport_MenuItemClick(object sender, System.EventArgs e) {
            // The clicked MenuItem is the key that was stored when the menu was built. This
            // assumes the handler is attached only to items made in RefreshTabularReportMenuItems.
            ListItem oTemplate = (ListItem)m_oMenuTabularReportHash[sender];
            ApexReports.frmTabularReportFilter oForm = new ApexReports.frmTabularReportFilter();
            oForm.ShowDialog(this, this, m_oConnection, oTemplate.Key, false);
            // The filter form can save or delete a template, so after a save the menu is rebuilt
            // from the database.
            if (oForm.Saved) {
                //a tab report could have benn deleted...let s rebuild out menu
                RefreshTabularReportMenuItems();
            }
        }

        private void mnuViewPeopleExplorer_Click(object sender, System.EventArgs e) {
            ToggleEmployeesExplorer();
        }

        private void ToggleEmployeesExplorer() {
            ViewEmployeesExplorer(!mnuViewPeopleExplorer.Checked);
        }

        private void HideEmployeesExplorer() {
            ViewEmployeesExplorer(false);
        }

        private void ViewEmployeesExplorer(bool visible) {
            // Layout is suspended while several docked controls change visibility, so the form
            // lays out once instead of after each change. The finally block ensures ResumeLayout
            // always runs.
            SuspendLayout();
            try {
                tbExplorer.Pushed = visible;
                mnuViewPeopleExplorer.Checked = visible;

                // A requery happens only when the explorer is being shown and is marked dirty.
                // Hiding it, or showing a tree that is already current, costs no database work.
                if (visible && ctlPeopleExplorer1.Dirty) {
                    //if the tree view is being turned on it is possible
                    //that the tree has drifted while off
                    ctlPeopleExplorer1.Requery();
                }

                ctlPeopleExplorer1.Visible = mnuViewPeopleExplorer.Checked;
                splitter1.Visible = visible;
                if (splitter1.Visible) {
                    //because the splitter is added to the form after initializing the people grid
                    //it will show up on top of the grid and will conceal 1 pixel of it...so we
                    //bring it to the front just to make sure it is on top
                    splitter1.BringToFront();
                }
            }
            finally { ResumeLayout(); }
        }

        private void mnuCompanyChoicesCategories_Click(object sender, System.EventArgs e) {
            ApexRecruitmentCtls.frmJobCategories oForm = new ApexRecruitmentCtls.frmJobCategories();
            oForm.ShowDialog(this, m_oConnection);
        }

        private void mnuReportsRecruitmentPositions_Click(object sender, System.EventArgs e) {
        }

        private void mnuCompanyUnions_Click(object sender, System.EventArgs e) {
            ApexPeopleCtls.frmUnions oForm = new ApexPeopleCtls.frmUnions();
            oForm.ShowDialog(this, m_oConnection, m_oRequerySyncs.UnionSync);
        }

        private void mnuCompanyTrainings_Click(object sender, System.EventArgs e) {
            ApexPeopleCtls.frmTrainings oForm = new ApexPeopleCtls.frmTrainings();
            oForm.ShowDialog(this, m_oConnection, m_oRequerySyncs.TrainingSync);
        }

        private void mnuCompanyCertifications_Click(object sender, System.EventArgs e) {
            ApexPeopleCtls.frmCertifications oForm = new ApexPeopleCtls.frmCertifications();
            oForm.ShowDialog(this, m_oConnection, m_oRequerySyncs.CertificationSync);
        }

        private void mnuEmployeeReviewRatingChoices_Click(object sender, System.EventArgs e) {
            ApexEmployeeCtls.frmEmployeeReviewRatings oForm = new ApexEmployeeCtls.frmEmployeeReviewRatings();
            oForm.ShowDialog(this, m_oConnection);
        }

        private void mnuEmployeeReviewTypes_Click(object sender, System.EventArgs e) {
            ApexEmployeeCtls.frmEmployeeReviewTypes oForm = new ApexEmployeeCtls.frmEmployeeReviewTypes();
            oForm.ShowDialog(this, m_oConnection);
        }

        private void mnuCompanyTests_Click(object sender, System.EventArgs e) {
            ApexPeopleCtls.frmTests oForm = new ApexPeopleCtls.frmTests();
            oForm.ShowDialog(this, m_oConnection, m_oRequerySyncs.TestSync);
        }

        private void mnuCompanySkills_Click(object sender, System.EventArgs e) {
            ApexPeopleCtls.frmSkills oForm = new ApexPeopleCtls.frmSkills();
            oForm.ShowDialog(this, m_oConnection, m_oRequerySyncs.SkillSync);
        }


        private void mnuEmployeeSuccessionStages_Click(object sender, System.EventArgs e) {
            ApexEmployeeCtls.frmEmployeeSuccessorStages oForm = new ApexEmployeeCtls.frmEmployeeSuccessorStages();
            oForm.ShowDialog(this, m_oConnection, m_oRequerySyncs.StagesSync);
        }

        private void mnuRecruitmentPositions_Click(object sender, System.EventArgs e) {

            if (!WindowUtilities.SetFocusToFormIfAlreadyOpen(this, typeof(ApexRecruitmentCtls.frmPositions))) {
                ApexRecruitmentCtls.frmPositions oForm = new ApexRecruitmentCtls.frmPositions();
                oForm.Show(this, m_oConnection, m_oRequerySyncs.PositionsSync, m_oCompanySettings.Currency);
            }
        }

        private void mnuCustomFields_Click(object sender, System.EventArgs e) {
            ApexPeopleCtls.frmCustomFields oForm = new ApexPeopleCtls.frmCustomFields();
            oForm.ShowDialog(this, m_oConnection);
        }

        private void mnuCompanyDivisions_Click(object sender, System.EventArgs e) {
            ApexCompanyCtls.frmDivisions oForm = new ApexCompanyCtls.frmDivisions();
            oForm.ShowDialog(this, m_oConnection, m_oRequerySyncs.DivisionsSync);
        }

        private void mnuCompanyI9Statuses_Click(object sender, System.EventArgs e) {
            ApexRecruitmentCtls.frmI9Statuses oForm = new ApexRecruitmentCtls.frmI9Statuses();
            oForm.ShowDialog(this, m_oConnection);
        }

        private void mnuCompanyMaritalStatuses_Click(object sender, System.EventArgs e) {
            ApexRecruitmentCtls.frmMaritalStatuses oForm = new ApexRecruitmentCtls.frmMaritalStatuses();
            oForm.ShowDialog(this, m_oConnection);
        }

        private void mnuCompanyRaces_Click(object sender, System.EventArgs e) {
            ApexRecruitmentCtls.frmRaces oForm = new ApexRecruitmentCtls.frmRaces();
            oForm.ShowDialog(this, m_oConnection);
        }

        private void mnuCompanyInjuryTypes_Click(object sender, System.EventArgs e) {
            ApexRecruitmentCtls.frmInjuryTypes oForm = new ApexRecruitmentCtls.frmInjuryTypes();
            oForm.ShowDialog(this, m_oConnection);
        }

        private void mnuCompanyInjuryResults_Click(object sender, System.EventArgs e) {
            ApexRecruitmentCtls.frmInjuryResults oForm = new ApexRecruitmentCtls.frmInjuryResults();
            oForm.ShowDialog(this, m_oConnection);
        }

        private void mnuCompanyDepartments_Click(object sender, System.EventArgs e) {
            ApexCompanyCtls.frmDepartments oForm = new ApexCompanyCtls.frmDepartments();
            oForm.ShowDialog(this, m_oConnection, m_oRequerySyncs.DepartmentsSync);
        }

        private void mnuCompanyLocations_Click(object sender, System.EventArgs e) {

            if (!WindowUtilities.SetFocusToFormIfAlreadyOpen(this, typeof(ApexCompanyCtls.frmLocations))) {
                ApexCompanyCtls.frmLocations oLocations = new ApexCompanyCtls.frmLocations();
                oLocations.Show(this, m_oConnection, m_oRequerySyncs.LocationsSync);
            }
        }

        private void mnuCompanyShifts_Click(object sender, System.EventArgs e) {
            ApexCompanyCtls.frmShifts oForm = new ApexCompanyCtls.frmShifts();
            oForm.ShowDialog(this, m_oConnection, m_oRequerySyncs.ShiftsSync);
        }

        private void mnuSecurityUsers_Click(object sender, System.EventArgs e) {
            ApexSecurity.frmSecurityGroups oForm = new ApexSecurity.frmSecurityGroups();
            oForm.ShowDialog(this, m_oConnection, m_oGlobal.Help, m_oUserSettings);
        }

        private void mnuLogon_Click(object sender, System.EventArgs e) {
            // Logging on again swaps the connection under every open window, so it is refused
            // while any child window is open.
            if (IsChildOpen()) {
                StandardMsgs.Inform("You cannot reconnect until you close all the open windows.", "Close Open Windows");
                return;
            }
            ApexSecurity.frmLogon oForm = new ApexSecurity.frmLogon();
            // After a successful logon the company settings, the explorer and the title are
            // reloaded from the newly connected database. The new password and SSPI choice are
            // kept for later use.
            if (oForm.ShowDialog(this, m_oConnection, m_tDatabase, m_oUserSettings)) {
                m_oConnection.Open();
                try {
                    m_oCompanySettings = ApexBOs.Company.Select(m_oConnection);
                }
                finally {
                    m_oConnection.Close();
                }
                m_oGlobal.CompanySettings = m_oCompanySettings;
                m_tDatabase = m_oConnection.Database;
                if (ctlPeopleExplorer1.Visible) {
                    ctlPeopleExplorer1.Requery();
                }
                Text = "Instant " + m_oCompanySettings.Product;
                m_tPassword = oForm.Password;
                m_fSSPI = oForm.SSPI;
            }
        }

        private void mnuReportsEmployeeProfile_Click(object sender, System.EventArgs e) {
            NullableID nPersonID = GetPersonIDFromForm();
            ApexReports.frmFilterEmployeeProfile frmFilter = new ApexReports.frmFilterEmployeeProfile();
            frmFilter.ShowDialog(this, this, m_oConnection, ApexReports.EmployeeProfileReportSectionEnum.NonOption, nPersonID);
        }

        private void mnuReportTabularAdd_Click(object sender, System.EventArgs e) {
            ApexReports.frmTabularReportFilter oForm = new ApexReports.frmTabularReportFilter();
            oForm.ShowDialog(this, this, m_oConnection, false);
            if (oForm.Saved) {
                RefreshTabularReportMenuItems();
            }
        }

        private void ListEquipment(object sender, System.EventArgs e) {
            if (!WindowUtilities.SetFocusToFormIfAlreadyOpen(this, typeof(ApexCompanyCtls.frmEquipments))) {
                ApexCompanyCtls.frmEquipments oForm = new ApexCompanyCtls.frmEquipments();
                oForm.Show(this, m_oConnection, m_oCompanySettings.Currency, m_oUserSettings, m_oRequerySyncs.EquipmentSync);
            }
        }

        private void OpenEquipmentReport(object sender, System.EventArgs e) {
            ApexCompanyCtls.frmEquipmentFilterForm oForm = new ApexCompanyCtls.frmEquipmentFilterForm();
            oForm.ShowDialog(this, m_oConnection, m_oUserSettings.FilterEquipmentAvailability, new NullableID(), m_oUserSettings);
        }

        private void mnuEquipmentAdd_Click(object sender, System.EventArgs e) {
            ApexCompanyCtls.frmEquipment oForm = new ApexCompanyCtls.frmEquipment();
            oForm.ShowDialog(this, m_oCompanySettings.Currency, m_oConnection, m_oRequerySyncs.EquipmentSync);
        }

        private void mnuLedgerChartOfAccounts(object sender, System.EventArgs e) {
            ApexLedgerCtls.frmChartOfAccounts oForm = new ApexLedgerCtls.frmChartOfAccounts();
            oForm.Show(this, m_oConnection);
        }

        private void mnuEmployeeTable_Click(object sender, System.EventArgs e) {
            OpenPeopleGrid();
        }

        private void mnuCompanySettings_Click(object sender, System.EventArgs e) {
            OpenCompanySettings();
        }

        private void OpenCompanySettings() {
            ApexCompanyCtls.frmCompany oForm = new ApexCompanyCtls.frmCompany();
            oForm.ShowDialog(this, m_oConnection, m_oUserSettings, m_oCompanySettings, m_oRequerySyncs.LocationsSync,
                m_oGlobal.Help, ApexCompanyCtls.CompanySettingsTabEnum.Company);
        }

        private void mnuTimeCardSummary_Click(object sender, System.EventArgs e) {
            ApexReports.frmFilterTimeSummary frmDates = new ApexReports.frmFilterTimeSummary();
            frmDates.ShowDialog(this, m_oConnection);
        }

        private void mnuTimeCardDetail_Click(object sender, System.EventArgs e) {
            NullableID oPersonID = GetPersonIDFromForm();
            ApexReports.frmFilterEmployeePeriodTimecard frmDates = new ApexReports.frmFilterEmployeePeriodTimecard();
            frmDates.ShowDialog(this, m_oConnection, oPersonID);
        }

        private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            if (m_oFindPersonForm != null) {
                m_oUserSettings.ShowAdvancedOptionsOnFindPersonForm = m_oFindPersonForm.ShowAdvanced;
            }
            m_oUserSettings.ViewPeopleExplorer = mnuViewPeopleExplorer.Checked;
            m_oUserSettings.ToolbarVisible = toolBar1.Visible;
            if (mnuViewPeopleExplorer.Checked) {
                m_oUserSettings.PeopleView = ctlPeopleExplorer1.View;
            }

            // The window size is saved only while the state is Normal. This keeps a maximized or
            // minimized session from overwriting the last restored size.
            m_oUserSettings.MainWindowMaximize = (this.WindowState == FormWindowState.Maximized);
            if (this.WindowState == FormWindowState.Normal) {
                m_oUserSettings.MainWindowHeight = Height;
                m_oUserSettings.MainWindowWidth = Width;
            }

            //this section is used to determine what to open up to the next time the user comes running in...it will either
            //open up to task window, efficency ideas, or  a person form
            bool fTodosOpen = false;
            // When several person windows are open, the last one in MdiChildren order wins. Only
            // that one is restored at next startup.
            NullableID nPersonOpen = new NullableID();
            foreach (Form oChild in this.MdiChildren) {
                if (oChild is ApexActivitiesCtls.frmTasks) {
                    fTodosOpen = true;
                }
                if (oChild is frmPerson && ((frmPerson)oChild).ShownAtClose) {
                    nPersonOpen.ID = ((frmPerson)oChild).PersonID;
                }
            }

            m_oUserSettings.ShowTodos = fTodosOpen;
            m_oUserSettings.ShowPeopleGrid = this.m_oPeopleGridForm.Visible;

            m_oUserSettings.ShowPerson = !nPersonOpen.IsNull;
            m_oUserSettings.ShowPersonID = nPersonOpen.ID;

            // User settings are saved before the company settings are persisted. If the database
            // write throws, the user's layout has already been stored.
            m_oUserSettings.Save();
            m_oConnection.Open();
            try {
                m_oCompanySettings.Persist(m_oConnection);
            }
            finally {
                m_oConnection.Close();
            }
        }

        private void mnuLeaveFMLAEvents_Click(object sender, System.EventArgs e) {
            ApexLeaveCtls.frmQualifyingEvents oForm = new ApexLeaveCtls.frmQualifyingEvents();
            oForm.ShowDialog(this, m_oConnection);
        }

        private void mnuLeaveSchedulePaid_Click(object sender, System.EventArgs e) {
            AddUsedPaidLeave();
        }

        /// <summary>
        /// Opens up a dialog so that the user can schedule paid leave for an employee
        /// </summary>
        private void AddUsedPaidLeave() {
            ApexLeaveCtls.frmLeavePreAdd oForm = new ApexLeaveCtls.frmLeavePreAdd();
            // No person is preselected, and the leave range starts and ends today.
            oForm.ShowDialog(this, m_oGlobal, new NullableID(), DateTime.Today, DateTime.Today);
        }

        private void mnuTardinessRecord_Click(object sender, System.EventArgs e) {
            AddTardy();
        }

        private void AddTardy() {
            ApexLeaveCtls.frmTardy oForm = new ApexLeaveCtls.frmTardy();
            // No person is preselected. LeaveSync is passed so that other open windows can be told
            // about the new tardy.
            oForm.ShowDialogForAdd(this, m_oConnection, m_oRequerySyncs.LeaveSync, new NullableID());
        }

        private void mnuFMLAAdd_Click(object sender, System.EventArgs e) {
            AddFMLA();
        }

        /// <summary>
        /// Initializes the main window.  It is not valid to call shows until this is called.
        /// </summary>
        public void Init(string connectionString, UserSettings settings, string database, bool sspi, string password) {
            // Init must run before Show, because Show reads m_oCompanySettings and
            // m_oUserSettings.
            m_fSSPI = sspi;
            m_tPassword = password;
            m_oConnection.ConnectionString = connectionString;
            m_oUserSettings = settings;
            m_tDatabase = database;

            //rebuild the company settings object
            m_oConnection.Open();
            try {
                m_oCompanySettings = ApexBOs.Company.Select(m_oConnection);
            }
            finally {
                m_oConnection.Close();
            }

            m_oGlobal.CompanySettings = m_oCompanySettings;
            m_oGlobal.Connection = m_oConnection;
            // Reading this.Handle forces the window handle to be created if it does not exist yet,
            // so help has a window to attach to before the form is shown.
            m_oGlobal.Help = new ApexHelp(this.Handle);
            m_oGlobal.Syncs = m_oRequerySyncs;
            m_oGlobal.UserSettings = m_oUserSettings;

            // The grids and the explorer are given m_oGlobal only after every field of it has been
            // set.
            m_oPeopleGridForm.Init(m_oGlobal, new IntPersonTabDelegate(OpenPerson));
            m_oLeaveGridForm.Init(m_oGlobal, new ApexBaseClasses.IntDelegate(OpenPersonLeave));

            // The saved view is set before Init, so the explorer's first load uses it.
            ctlPeopleExplorer1.View = settings.PeopleView;
            ctlPeopleExplorer1.Init(
                m_oConnection,
                new IntPersonTabDelegate(OpenPerson),
                new VoidDelegate(this.HideEmployeesExplorer),
                m_oRequerySyncs.DepartmentsSync,
                m_oRequerySyncs.LocationsSync,
                m_oCompanySettings,
                m_oUserSettings,
                m_oPeopleGridForm
                );

            // The explorer visibility, the toolbar and the menus are restored only after the
            // explorer has been initialized. ViewEmployeesExplorer may requery it.
            ViewEmployeesExplorer(m_oUserSettings.ViewPeopleExplorer);
            SetToolBarVisible(m_oUserSettings.ToolbarVisible);
            RefreshTabularReportMenuItems();
            RefreshExportMenuItems();
        }

        /// <summary>
        /// Shows the mainwindow.  Currently the main window shows people grid or not show it
        /// depending on the users settings
        /// </summary>
        public void Show() {
            bool fWizardShown = false;
            this.Text = "Instant " + m_oCompanySettings.Product;
            if (m_oUserSettings.MainWindowMaximize) {
                // When the window will be maximized, it is first placed at the top-left corner so
                // that it opens on the primary screen.
                Left = 0;
                Top = 0;
            }
            base.Show();

            if (m_oUserSettings.MainWindowMaximize) {
                WindowState = FormWindowState.Maximized;
            }
            else {

                // The stored size is applied after base.Show, so it takes effect on the window
                // that is actually shown.
                Width = m_oUserSettings.MainWindowWidth;
                Height = m_oUserSettings.MainWindowHeight;
            }
            // If the setup wizard opens, it replaces the restored people grid, person window and
            // task list for this session.
            if (m_oCompanySettings.ShowWizardOnStartup) {
                fWizardShown = OpenCompanySetupWizard();
            }

            if (!fWizardShown && m_oUserSettings.ShowPeopleGrid) {
                OpenPeopleGrid();
            }

            if (!fWizardShown && m_oUserSettings.ShowPerson) {
                bool fPersonExists = false;
                m_oConnection.Open();
                try {
                    // Any failure while checking is swallowed and treated as "person does not
                    // exist". A deleted or unreadable saved person simply isn't reopened, and
                    // startup is not interrupted.
                    try {
                        fPersonExists = People.DoesPersonExist(m_oConnection, m_oUserSettings.ShowPersonID);
                    }
                    catch { }
                }
                finally {
                    m_oConnection.Close();
                }
                if (fPersonExists) {
                    OpenPerson(m_oUserSettings.ShowPersonID);
                }
            }

            if (!fWizardShown && m_oUserSettings.ShowTodos) {
                ListTasks();
            }
        }

        private void AddFMLA() {
            ApexLeaveCtls.frmFMLAAdd oForm = new ApexLeaveCtls.frmFMLAAdd();
            oForm.ShowDialog(this, m_oGlobal, new NullableID());
        }


        /// <summary>
        /// Gets the person ID of the current person from the active form...either the the people grid or the person
        /// window, if neither of these is open it return an null pid
        /// </summary>
        /// <returns>the current person id or the null pid if there is no current</returns>
        private NullableID GetPersonIDFromForm() {
            NullableID pid = new NullableID();
            Form oForm = this.ActiveMdiChild;
            if (oForm == m_oPeopleGridForm) {
                // The grid's current ID is copied, so it may still be null if no row is selected.
                // A person window always supplies a non-null ID.
                m_oPeopleGridForm.PersonID.CopyTo(pid);
            }
            else if (oForm != null && oForm is frmPerson) {
                pid.ID = ((frmPerson)oForm).PersonID;
            }

            return pid;
        }

        /// <summary>
        /// Gets a period option from the active form, or the user's leave history setting if neither
        /// the leave grid nor a person window is active.
        /// </summary>
        private ApexHRClasses.PeriodOptionEnum GetPeriodOptionFromForm() {
            PeriodOptionEnum ePeriod;
            Form oForm = this.ActiveMdiChild;
            // The period comes from the active leave grid or person window. It falls back to the
            // user's saved leave history setting when neither is active.
            if (oForm == m_oLeaveGridForm) {
                ePeriod = m_oLeaveGridForm.LeaveFilterPeriod.Option;
            }
            else if (oForm != null && oForm is frmPerson) {
                ePeriod = ((frmPerson)oForm).LeaveFilterPeriod.Option;
            }
            else {
                ePeriod = m_oUserSettings.LeaveHistoryFilterPeriod;
            }

            return ePeriod;
        }

        /// <summary>
        /// Shows the employee selection form to select one employee for
        /// the employee profile.
        /// </summary>
        private void AskEmployee(ApexReports.EmployeeProfileReportSectionEnum sectionMask, string caption) {

            NullableID oPersonID = GetPersonIDFromForm();
            ApexReports.frmFilterEmployeeSub oForm = new ApexReports.frmFilterEmployeeSub();
            oForm.ShowDialog(this, m_oConnection, oPersonID, sectionMask, caption);

        }

        private void AskEmployeeDate(ApexReports.EmployeeProfileReportSectionEnum sectionMask, string caption) {

            NullableID oPersonID = GetPersonIDFromForm();
            ApexReports.frmFilterEmployeeSubPeriod oForm = new ApexReports.frmFilterEmployeeSubPeriod();
            oForm.ShowDialog(this, m_oConnection, oPersonID, sectionMask, caption);

        }

        private void mnuEmployeeDetailCommunication_Click(object sender, System.EventArgs e) {
            AskEmployeeDate(ApexReports.EmployeeProfileReportSectionEnum.Communication, "Communication");
        }

        private void mnuEmployeeDetailCompensationHistory_Click(object sender, System.EventArgs e) {
            AskEmployeeDate(ApexReports.EmployeeProfileReportSectionEnum.CompenstionHistory, "Compensation History");
        }

        private void mnuEmployeeDetailEducationCertification_Click(object sender, System.EventArgs e) {
            AskEmployee(ApexReports.EmployeeProfileReportSectionEnum.EducationCertification, "Education & Certification");
        }

        private void mnuEmployeeDetailImmigration_Click(object sender, System.EventArgs e) {
            AskEmployee(ApexReports.EmployeeProfileReportSectionEnum.Immigration, "Immigration");
        }

        private void mnuEmployeeDetailSkills_Click(object sender, System.EventArgs e) {
            AskEmployee(ApexReports.EmployeeProfileReportSectionEnum.Skills, "Skills");
        }

        private void mnuEmployeeDetailSuccessionPlanning_Click(object sender, System.EventArgs e) {
            AskEmployee(ApexReports.EmployeeProfileReportSectionEnum.SuccessionPlanning, "Succession Planning");
        }

        private void mnuEmployeeDetailTest_Click(object sender, System.EventArgs e) {
            AskEmployee(ApexReports.EmployeeProfileReportSectionEnum.Tests, "Tests");
        }

        private void mnuEmployeeDetailTimecardSummary_Click(object sender, System.EventArgs e) {
            ApexReports.frmFilterTimeSummary frmDates = new ApexReports.frmFilterTimeSummary();
            frmDates.ShowDialog(this, m_oConnection);
        }

        private void mnuEmployeeDetailTimecardDetail_Click(object sender, System.EventArgs e) {
            NullableID oPersonID = GetPersonIDFromForm();
            ApexReports.frmFilterEmployeePeriodTimecard frmDates = new ApexReports.frmFilterEmployeePeriodTimecard();
            frmDates.ShowDialog(this, m_oConnection, oPersonID);
        }

        private void mnuEmployeeDetailTraining_Click(object sender, System.EventArgs e) {
            AskEmployee(ApexReports.EmployeeProfileReportSectionEnum.Training, "Training");
        }

        private void mnuEmployeeDetailUnion_Click(object sender, System.EventArgs e) {
            AskEmployee(ApexReports.EmployeeProfileReportSectionEnum.UnionMembership, "Union Membership");
        }
    }
}
