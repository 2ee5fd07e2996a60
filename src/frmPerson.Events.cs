/*
 * Handles the person window's events. Closing cancels the close and, unless the user declines in
 * the save prompt, hides the window for reuse, saves its placement and unlocks the person's grid
 * row; OnClosing and OnFormClosing record visibility and let a hidden window close along with the
 * main window. Each tab's control loads lazily: it remembers the ID it last loaded, and its
 * VisibleChanged handler requeries when that differs from m_iPersonID. Fire, Hire and Promote run
 * wizards, then requery visible controls at once and null the loaded ID of hidden ones so they
 * reload when next shown. Two nested holders carry the current user's permissions per section, and
 * the rest maps tabs to help topics and opens report filters scoped to this person.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using ApexBaseClasses;
using ApexBOs;
using ApexHRClasses;
using ApexBaseCtls;
using ApexCompanyCtls;
using ApexPeopleCtls;
using ApexEmployeeCtls;
using ApexReports;
using ApexSecurity;
using ApexSelectBoxes;
using ApexLeaveCtls;
using ApexActivitiesCtls;

namespace InstantHR
{
	public partial class frmPerson : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set in OnClosing from Visible before the Closing handlers run, so it reflects the state
		/// before frmPerson_Closing hides the window; read through ShownAtClose.
		/// </summary>
		private bool m_fShownAtClose;

		//===============================================
		private void frmPerson_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // Stays true unless the save prompt answers No; any result other than Save or No goes
            // on to hide the window without saving.
            bool bAct = true;
            // btnSave.Enabled tells the prompt whether there are unsaved edits to ask about.
            SaveChangesResult sc = StandardMsgs.SaveChanges(this, btnSave.Enabled);
            if (sc == SaveChangesResult.Save)
            {
                Save();
            }
            else if (sc == SaveChangesResult.No)
            {
                bAct = false;
            }
            // The close is always cancelled here, so the form is never disposed by this handler;
            // it is only hidden. OnFormClosing clears this cancel for a hidden window when the
            // main window closes.
            e.Cancel = true;
			if (bAct)
			{
                // Unsubscribing here matches hiding: the form object lives on, so the leave
                // control must stop reacting while the window is not shown.
                ctlLeaveEmployee1.Unsubscribe();

				m_oGlobal.UserSettings.PersonWindowPosition = true;

				// A maximized window records only the flag, keeping the last normal size. A
				// minimized one records maximize false and also keeps the earlier size, since its
				// Height and Width are not the restored size.
				if (this.WindowState == FormWindowState.Maximized) 
				{
					m_oGlobal.UserSettings.PersonWindowMaximize = true;
				} 
				else 
				{
					m_oGlobal.UserSettings.PersonWindowMaximize = false;
					if (this.WindowState == FormWindowState.Normal)
					{
						m_oGlobal.UserSettings.PersonWindowHeight = this.Height;
						m_oGlobal.UserSettings.PersonWindowWidth = this.Width;
					}
				}
                // Hidden before the row lock is released, so the grid row is freed only once the
                // window no longer shows this person.
                this.Hide();
                m_oGridLock.UnlockRowInGrid(m_iPersonID);
			}
        }

		/// <summary>
		/// Whether the window was shown when last asked to close: one hidden for reuse was not.
		/// </summary>
		public bool ShownAtClose
		{
			get { return m_fShownAtClose; }
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			// Captured before base.OnClosing raises the Closing event, so a window already hidden
			// for reuse records false and a shown one records true, whatever the handler then
			// does.
			m_fShownAtClose = Visible;
			base.OnClosing(e);
		}

		/// <summary>
		/// When the main window closes, a person window that hid itself above lets it close.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// By this point the cancel set by the Closing handler has been carried into e. If the
			// handler hid the window, or it was already hidden, it is allowed to close with the
			// main window; if the user kept it open it is still visible and the cancel stands.
			if (e.CloseReason == CloseReason.MdiFormClosing && !Visible)
			{
				e.Cancel = false;
			}
			// Called after adjusting Cancel so FormClosing subscribers see the final decision.
			base.OnFormClosing(e);
		}
		//===============================================
		private class PersonXObjects
		{
            /// <summary>
            /// Stays null when the personal section is denied; callers must check it before use.
            /// </summary>
            public PersonExtendedSelect PersonX = null;
            public ReadWriteEnum PersonalPermission;
            public ReadWriteEnum SkillEmployeePermission;
            public ReadWriteCreateDeleteEnum SkillCompanyPermission;
            public ReadWriteCreateDeleteEnum EmployersPermission;
			public ReadWriteCreateDeleteEnum EducationPermission;
			public ReadWriteCreateDeleteEnum TestPermission;
			public ReadWriteCreateDeleteEnum TrainingPermission;
			public ReadWriteCreateDeleteEnum UnionPermission;
			public ReadWriteCreateDeleteEnum ContinuingPermission;
			public ReadWriteCreateDeleteEnum CertificationsPermission;

            /// <summary>
            /// Runs one permission query per section over the connection it is given, which it
            /// neither opens nor closes, so the caller must pass it already open. Each attribute
            /// check is for this personID, except the skills setup check, which is on a company
            /// object and ignores the person.
            /// </summary>
            public PersonXObjects(SqlConnection openConnection, int personID)
			{
				// Test
				TestPermission = Permissions.GetPermissionOnAttributeForCurrentUser(openConnection, PermissionAttributeRWCDEnum.PersonX_Tests, personID);
				
				// Training
				TrainingPermission = Permissions.GetPermissionOnAttributeForCurrentUser(openConnection, PermissionAttributeRWCDEnum.PersonX_Training, personID);

				// Personal
				PersonalPermission = Permissions.GetPermissionOnAttributeForCurrentUser(openConnection, PermissionAttributeRWEnum.PersonX_Personal, personID);

				// Hard skills
				SkillEmployeePermission = Permissions.GetPermissionOnAttributeForCurrentUser(openConnection, PermissionAttributeRWEnum.PersonX_HardSkills, personID);

				// Hard skills setup
				SkillCompanyPermission = Permissions.GetPermissionOnObjectForCurrentUser(openConnection, PermissionObjectEnum.CompanySetupSkills);

				// Employer Experience
				EmployersPermission = Permissions.GetPermissionOnAttributeForCurrentUser(openConnection, PermissionAttributeRWCDEnum.PersonX_Employers, personID);

				// Education
				EducationPermission = Permissions.GetPermissionOnAttributeForCurrentUser(openConnection, PermissionAttributeRWCDEnum.PersonX_Education, personID);

				// Continuing Education
				ContinuingPermission = Permissions.GetPermissionOnAttributeForCurrentUser(openConnection, PermissionAttributeRWCDEnum.PersonX_ContinuingEducation, personID);

				// Certifications
				CertificationsPermission = Permissions.GetPermissionOnAttributeForCurrentUser(openConnection, PermissionAttributeRWCDEnum.PersonX_Certifications, personID);

				// Unions
				UnionPermission = Permissions.GetPermissionOnAttributeForCurrentUser(openConnection, PermissionAttributeRWCDEnum.PersonX_Unions, personID);

				// Only with personal access does it read the extended person record; otherwise
				// PersonX stays null.
				if (this.PersonalPermission != ReadWriteEnum.Deny) {
                    this.PersonX = PeopleExtended.Select(openConnection, personID);
				}
			}
        }
		//===============================================
		private partial class EmployeeObjects
		{
			/// <summary>
			/// List sections carry ReadWriteCreateDeleteEnum and the others ReadWriteEnum, while
			/// the leave summary is a plain bool; the class is partial and only fields are declared
			/// here.
			/// </summary>
			public ReadWriteEnum COBRAPermission;
            public ReadWriteEnum OrgPermission;
			public ReadWriteEnum PayPermission;
            public ReadWriteEnum AccountPermission;
			public ReadWriteEnum ReviewPermission;
			public ReadWriteEnum TerminationPermission;
			public ReadWriteCreateDeleteEnum StatusPermission;
			public ReadWriteCreateDeleteEnum PositionsPermission;
			public ReadWriteCreateDeleteEnum CompensationPermission;
			public ReadWriteCreateDeleteEnum TimecardPermission;
			public ReadWriteCreateDeleteEnum EmergencyContactPermission;
			public ReadWriteEnum ExitChecklistEmployeePermission;
			public ReadWriteCreateDeleteEnum ExitChecklistCompanyPermission;
			public ReadWriteCreateDeleteEnum EquipmentPermission;
			public ReadWriteCreateDeleteEnum SucceedsPermission;
			public ReadWriteCreateDeleteEnum SucceededByPermission;
			public ReadWriteCreateDeleteEnum CommunicationPermission;
			public ReadWriteCreateDeleteEnum ReviewsPermission;
			public ReadWriteCreateDeleteEnum EmployeeLeaveDetailPermission;
			public bool EmployeeLeaveSummaryPermission;
		}
        //===============================================
        private void btnTasks_Click(object sender, System.EventArgs e)
        {
                // Opens the task list limited to open tasks, over all periods, for this person
                // only, passing m_fnOpenPerson so the tasks window can open people.
                ApexActivitiesCtls.frmTasks frm = new ApexActivitiesCtls.frmTasks();
                frm.Show(m_oGlobal.Connection, m_oGlobal.Syncs.TasksSync, this.MdiParent, null
                    ,TaskFilterStatusEnum.OpenOnly, PeriodOptionEnum.All, new ApexBaseClasses.NullableID(m_iPersonID), false
                    ,m_fnOpenPerson, m_oGlobal.Help);
        }

		//----------------------------------------------------------------------------------------
		private void ctlPositions2_VisibleChanged(object sender, System.EventArgs e)
		{
            // VisibleChanged fires on both show and hide, so this also runs when the tab is left;
            // the ID test keeps it to one load per person. A control showing a denied state is not
            // requeried.
            if (!ctlPositions2.EmployeeID.Equals(m_iPersonID) && !ctlPositions2.PermissionDenied) 
			{
				// requery if not a match
                ctlPositions2.Requery(m_iPersonID);
			}
		}

        //----------------------------------------------------------------------------------------
		private void ctlStatusHistory1_VisibleChanged(object sender, System.EventArgs e)
		{
			// Same lazy load as the positions grid, also skipped when the history shows permission
			// denied.
			if (!ctlStatusHistory1.EmployeeID.Equals(m_iPersonID) && !ctlStatusHistory1.PermissionDenied) 
			{
				// requery if not a match
				ctlStatusHistory1.Requery(m_iPersonID);
                // A reloaded history can change Terminated, which decides whether the termination
                // box takes space below the positions grid.
                ResizePositionAndReasonForTermination();
			}
		}

        private void ctlStatusHistory1_TerminatedChanged(object sender, System.EventArgs e)
        {
            // Keeps the termination box and positions grid in step when the history's terminated
            // state changes.
            ResizePositionAndReasonForTermination();
        }

		//----------------------------------------------------------------------------------------
		private void ctlEducation_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!ctlEducation.PersonID.Equals(m_iPersonID)) 
			{
				// requery if not a match
				ctlEducation.Requery(m_iPersonID);
			}
		}

		//----------------------------------------------------------------------------------------
		private void ctlCompensation_VisibleChanged(object sender, System.EventArgs e)
		{
			// Fire, Hire and Promote null this ID when the tab is hidden, so the next visibility
			// change fails this test and reloads the grid.
			if (!ctlCompensation.EmployeeID.Equals(m_iPersonID)) 
			{
				// requery if not a match
				ctlCompensation.Requery(m_iPersonID);
			}
		}

		//----------------------------------------------------------------------------------------
		private void ctlTests_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!ctlTests.PersonID.Equals(m_iPersonID)) 
			{
				// requery if not a match
				ctlTests.Requery(m_iPersonID);
			}
		}

		//----------------------------------------------------------------------------------------
        private void ctlContinuing_VisibleChanged(object sender, EventArgs e)
        {
            if (!ctlContinuing.PersonID.Equals(m_iPersonID))
            {
                // requery if not a match
                ctlContinuing.Requery(m_iPersonID);
            }
        }

		//----------------------------------------------------------------------------------------
		private void ctlTraining_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!ctlTraining.PersonID.Equals(m_iPersonID)) 
			{
				// requery if not a match
				ctlTraining.Requery(m_iPersonID);
			}
		}

		//----------------------------------------------------------------------------------------
		private void ctlReviews_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!ctlReviews.EmployeeID.Equals(m_iPersonID)) 
			{
				// requery if not a match
				ctlReviews.Requery(m_iPersonID);
			}
		}

		//----------------------------------------------------------------------------------------
		private void ctlCertifications_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!ctlCertifications.PersonID.Equals(m_iPersonID)) 
			{
				// requery if not a match
				ctlCertifications.Requery(m_iPersonID);
			}
		}

		//----------------------------------------------------------------------------------------
		private void ctlUnions_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!ctlUnions.PersonID.Equals(m_iPersonID)) 
			{
				// requery if not a match
				ctlUnions.Requery(m_iPersonID);
			}
		}

		//----------------------------------------------------------------------------------------
		private void ctlCommunications_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!ctlCommunications.EmployeeID.Equals(m_iPersonID)) 
			{
				// requery if not a match
				ctlCommunications.Requery(m_iPersonID);
			}
		}

		//----------------------------------------------------------------------------------------
		private void ctlTimeCard_VisibleChanged(object sender, System.EventArgs e)
		{
			// Goes through RequeryTimeCard instead of a plain Requery so the load uses the period
			// chosen in the timecard filter and updates the caption.
			if (!ctlTimeCard.EmployeeID.Equals(m_iPersonID)) 
			{
				// requery if not a match
				RequeryTimeCard();
			}
		}

		//----------------------------------------------------------------------------------------
		private void ctlSuccessors_VisibleChanged(object sender, System.EventArgs e)
		{
			// This control is matched on SuccessorID rather than an employee ID.
			if (!ctlSuccessors.SuccessorID.Equals(m_iPersonID)) 
			{
				// requery if not a match
				ctlSuccessors.Requery(m_iPersonID);
			}
		}

		//----------------------------------------------------------------------------------------
		private void ctlSucceeding_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!ctlSucceeding.EmployeeID.Equals(m_iPersonID)) 
			{
				// requery if not a match
				ctlSucceeding.Requery(m_iPersonID);
			}
		}

		//----------------------------------------------------------------------------------------
		private void ctlTimecardFilter_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// A new period choice reloads the entries; ctlTimecardFilter_MaybeCancel has already
			// stopped the change if there were unsaved edits.
			RequeryTimeCard();
		}

		//----------------------------------------------------------------------------------------
		private void RequeryTimeCard()
		{
            // The selected period supplies both the caption text and the Start and Stop bounds of
            // the query, so the caption always names the range loaded.
            PeriodOption option = ctlTimecardFilter.SelectedPeriod;
			ctlTimeCard.Caption = "Timecard Entries for " + option.Text;
			ctlTimeCard.Requery(m_iPersonID, option.Start, option.Stop);
        }

		//----------------------------------------------------------------------------------------
        private void ctlTimecardFilter_MaybeCancel(object sender, CancelEventArgs e)
        {
            // Changing the period would requery and discard pending timecard edits, so the change
            // is cancelled while the grid is dirty.
            if (ctlTimeCard.Dirty)
            {
                e.Cancel = true;
                StandardMsgs.Warn("You cannot show other timecard entries until you click APPLY and save your changes.");
            }
        }

        //----------------------------------------------------------------------------------------
        private void ctlCOBRA_VisibleChanged(object sender, System.EventArgs e)
        {
            if (!ctlCOBRA.EmployeeID.Equals(m_iPersonID)) 
            {
                ctlCOBRA.Requery(m_iPersonID);
            }
        }

        //----------------------------------------------------------------------------------------
		private void ctlEquipment_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!ctlEquipment.EmployeeID.Equals(m_iPersonID)) 
			{
				ctlEquipment.Requery(m_iPersonID);
			}
        }

        //----------------------------------------------------------------------------------------
        private void ctlEquipmentOut_VisibleChanged(object sender, System.EventArgs e)
        {
            if (!ctlEquipmentOut.EmployeeID.Equals(m_iPersonID)) 
            {
                // This grid is queried by availability rather than by person ID.
                ctlEquipmentOut.Requery(EquipmentAvailabilityEnum.CheckedOutToEmployee);
                // Recording the person ID after the query makes later visibility changes skip the
                // reload until a different person is shown.
                ctlEquipmentOut.EmployeeID.ID = m_iPersonID;
            }
        }

        //----------------------------------------------------------------------------------------
        private void ctlExitChecklist_VisibleChanged(object sender, System.EventArgs e)
        {
            if (!ctlExitChecklist.EmployeeID.Equals(m_iPersonID)) 
            {
                ctlExitChecklist.Requery(m_iPersonID);
            }
        }

        //----------------------------------------------------------------------------------------
        private void ctlSkills_VisibleChanged(object sender, System.EventArgs e)
        {
            if (!ctlSkills.PersonID.Equals(m_iPersonID)) 
            {
                ctlSkills.Requery(m_iPersonID);
            }
        }

        //----------------------------------------------------------------------------------------
		private void ctlCustom_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!ctlCustom.PersonID.Equals(m_iPersonID)) 
			{
				ctlCustom.Requery(m_iPersonID);
			}
		}
		//------------------------------------------------------------------------
		private void tpLeave_VisibleChanged(object sender, System.EventArgs e)
		{
			// Mono also raises this when the page of a hidden window is deselected, before the
			// window loads its person.
			if (tpLeave.Visible && !ctlLeaveEmployee1.EmployeeID.Equals(m_iPersonID))
			{
				// Leave balances are computed from the seniority start date, so the seniority
				// control must hold this person's date before this runs.
				ctlLeaveEmployee1.Requery(m_iPersonID, ctlSeniority1.SeniorityBegins);
				// The tip is shown only while the user setting is on, each time the leave page
				// loads a person who has no leave plans.
				if (m_oGlobal.UserSettings.ShowTipIfNoAccrual)
				{
					// The shared connection is opened only for the count and closed in finally
					// even if the query throws.
					m_oGlobal.Connection.Open();
					bool bNoLeavePlans;
					try 
					{
						bNoLeavePlans = ApexBOs.EmployeeLeavePlans.Count(m_oGlobal.Connection, m_iPersonID) == 0;
					} 
					finally 
					{
						m_oGlobal.Connection.Close();
					}
					// Zero plans means the employee accrues no leave, which the tip offers to fix.
					if (bNoLeavePlans)
					{
						frmTipNoAccrual frm = new frmTipNoAccrual();
						frm.ShowDialog(this, this.GetFullName());
						// The dialog's checkbox is written back, so turning it off stops the tip
						// for later people.
						m_oGlobal.UserSettings.ShowTipIfNoAccrual = frm.ShowTipIfNoAccrual;
						// Yes takes the user straight to the accrual plans of the leave control.
						if (frm.DialogResult == DialogResult.Yes)
						{
							ctlLeaveEmployee1.ShowAccrualPlans();
						}
					}
				}
			}
		}
        //----------------------------------------------------------------------------------------
		private void tpEmployers_VisibleChanged(object sender, System.EventArgs e)
		{
			// Handled on the tab page rather than the control, but it follows the same
			// load-on-mismatch rule.
			if (!ctlEmployers1.PersonID.Equals(m_iPersonID)) 
			{
				// requery if not a match
				ctlEmployers1.Requery(m_iPersonID);
			}
		}
		//-----------------------------------------------------------
		private void ctlEmergencyContacts1_VisibleChanged(object sender, System.EventArgs e)
		{
			if (!ctlEmergencyContacts1.EmployeeID.Equals(m_iPersonID)) 
			{
				// requery if not a match
				ctlEmergencyContacts1.Requery(m_iPersonID);
			}
		}
        //----------------------------------------------------------------------------------------
        private void ResizePositionAndReasonForTermination()
        {
            // if the employee is fired showh the box, else sizeup the postions window
            bool bShow = ctlStatusHistory1.Terminated || ctlTerminated1.Reason.Length > 0 || ctlTerminated1.Rehire;
            // The box shows when the status history says terminated, when a reason is recorded, or
            // when the rehire flag is set, so a recorded reason keeps it visible even if the
            // status is active.
            ctlTerminated1.Visible = bShow;
            if (bShow) 
            {
                // The positions grid takes whatever height the box leaves. For example, a 400
                // pixel panel and a 120 pixel box give the grid 280; with the box hidden the grid
                // gets all 400.
                ctlPositions2.Height = pnlPositions.Height - ctlTerminated1.Height;
            } 
            else 
            {
                ctlPositions2.Height = pnlPositions.Height;
            }
        }
        //----------------------------------------------------------------------------------------
        private void ctlEmploymentStatus1_ClickedFire(object sender, System.EventArgs e)
        {
            Fire();
        }
        //----------------------------------------------------------------------------------------
        private void ctlEmploymentStatus1_ClickedHire(object sender, System.EventArgs e)
        {
            // The wizard needs saved data; if the user declines to save, nothing happens and the
            // edits stay pending.
            if (btnSave.Enabled)
            {
                if (StandardMsgs.Ask(this, "The hiring wizard cannot open until you save your changes. Do you want to save your changes now?", "Save Changes") == DialogResult.Yes)
                {
                    Save();
                    // Hire itself does not check for unsaved edits, so any caller must save first
                    // as this one does.
                    Hire();
                }
            }
            else
            {
                Hire();
            }
        }
        //----------------------------------------------------------------------------------------
        private void ctlEmploymentStatus1_ClickedPromote(object sender, System.EventArgs e)
        {
            Promote();
        }
		//----------------------------------------------------------------------------------------
		public void Fire()
		{
            // Set false only when there are unsaved edits and the user declines to save, in which
            // case the wizard is not shown.
            bool bOK = true;
            if (btnSave.Enabled)
            {
                if (StandardMsgs.Ask(this, "The hiring wizard cannot open until you save your changes. Do you want to save your changes now?", "Save Changes") == DialogResult.Yes)
                {
                    Save();
                }
                else
                {
                    bOK = false;
                }
            }
            if (bOK)
            {
                frmFire frm = new frmFire();
                // The wizard works on the shared connection and this person ID; everything below
                // runs only when it ends with OK.
                frm.ShowDialog(this, m_oGlobal.Connection, m_iPersonID);
                if (frm.DialogResult == DialogResult.OK)
                {
                    // Opened just for reading the saved organisation and updating the people
                    // explorer entry with the new department and location, then closed in finally.
                    // If the read throws, the exception leaves this method before employeeX is
                    // used below.
                    m_oGlobal.Connection.Open();
                    EmployeeOrgSelect employeeX;
                    try 
                    {
                        employeeX = Employees.SelectOrg(m_oGlobal.Connection, m_iPersonID);
                        m_oPeopleExplorer.Update(m_oGlobal.Connection, m_iPersonID, m_tListAs, employeeX.DepartmentID, employeeX.LocationID);
                    }
                    finally 
                    {
                        m_oGlobal.Connection.Close();
                    }
                    // The wizard's reason and rehire choice go straight into the termination box,
                    // which ResizePositionAndReasonForTermination uses to decide whether the box
                    // is shown.
                    ctlTerminated1.Reason = frm.Reason;
                    ctlTerminated1.Rehire = frm.Rehire;
                    if (frm.Compensation)
                    {
                        // A visible grid reloads now; a hidden one gets its ID nulled so its
                        // VisibleChanged handler reloads it when its tab is next shown. The same
                        // pattern repeats for positions and status below.
                        if (ctlCompensation.Visible)
                        {
                            ctlCompensation.Requery();
                        }
                        else
                        {
                            ctlCompensation.EmployeeID.IsNull = true;
                        }
                    }
                    if (frm.Position)
                    {
                        if (ctlPositions2.Visible)
                        {
                            ctlPositions2.Requery();
                        }
                        else
                        {
                            ctlPositions2.EmployeeID.IsNull = true;
                        }
                    }
                    if (frm.Status)
                    {
                        if (ctlStatusHistory1.Visible)
                        {
                            ctlStatusHistory1.Requery();
                        }
                        else
                        {
                            ctlStatusHistory1.EmployeeID.IsNull = true;
                        }
                    }
                    if (frm.COBRA)
                    {
                        // Switching to the COBRA tab makes its control visible, and its
                        // VisibleChanged handler loads it for this person.
                        tabControl1.SelectedTab = tpCobra;
                    }
                    // Status and hire date come from the organisation record read just after the
                    // wizard closed.
                    ctlEmploymentStatus1.Requery(employeeX.Status, employeeX.Hired);
                    // The active box and the organisation show what the wizard saved.
                    Requery();
                }
            }
		}
        //----------------------------------------------------------------------------------------
		public void Hire()
		{
            // The display name is built from the name control's current fields, so the wizard
            // shows the name as it stands on screen.
            frmHire frm = new frmHire();
            frm.ShowDialog(this, m_oGlobal.Connection
                , People.GetFullName(this.ctlName1.First, this.ctlName1.Middle, this.ctlName1.Last, this.ctlName1.Suffix)
                , m_oGlobal.CompanySettings.Currency
                , this.ctlSecurityAccount1.Account
                , m_iPersonID
                , m_oGlobal.Syncs.LeaveSync, m_oGlobal.Syncs.LeavePlanSync, m_oGlobal.Help, m_oGlobal.UserSettings);
			// Each flag from the wizard tells which saved data changed; only those sections are
			// reloaded or marked for reload.
			if (frm.DirtyCompensation)
			{
				if (ctlCompensation.Visible)
				{
					ctlCompensation.Requery();
				}
				else
				{
					ctlCompensation.EmployeeID.IsNull = true;
				}
			}
			// One flag covers positions, leave, status and the security account, so all of them
			// are refreshed together.
			if (frm.DirtyPositionLeaveStatusAccount)
			{
				if (ctlPositions2.Visible)
				{
					ctlPositions2.Requery();
				}
				else
				{
					ctlPositions2.EmployeeID.IsNull = true;
				}
				if (ctlLeaveEmployee1.Visible)
				{
					ctlLeaveEmployee1.Requery();
				}
				else
				{
					ctlLeaveEmployee1.EmployeeID.IsNull = true;
				}
				if (ctlStatusHistory1.Visible)
				{
					ctlStatusHistory1.Requery();
				}
				else
				{
					ctlStatusHistory1.EmployeeID.IsNull = true;
				}
                // The account and seniority date are taken from the wizard's result, so the leave
                // page later computes from the new hire date.
                this.ctlSecurityAccount1.Account = frm.Account;
                this.ctlSeniority1.SeniorityBegins = frm.DateOfHire;
                ResizePositionAndReasonForTermination();
                // The shared connection is opened only to read the new status and organisation and
                // update the explorer, and closed in finally.
                m_oGlobal.Connection.Open();
                try 
                {
                    EmployeeOrgSelect employeeX = Employees.SelectOrg(m_oGlobal.Connection, m_iPersonID);
                    ctlEmploymentStatus1.Requery(employeeX.Status, employeeX.Hired);
                    m_oPeopleExplorer.Update(m_oGlobal.Connection, m_iPersonID, m_tListAs, employeeX.DepartmentID, employeeX.LocationID);
                }
                finally 
                {
                    m_oGlobal.Connection.Close();
                }				
                // Runs only when the wizard changed positions, leave, status or account; otherwise
                // the window is left as it was.
                Requery();
            }
		}
        //----------------------------------------------------------------------------------------
		public void Promote()
		{
            // As in Fire, declining to save leaves the wizard closed.
            bool bOK = true;
            if (btnSave.Enabled)
            {
                if (StandardMsgs.Ask(this, "The demotion/promotion wizard cannot open until you save your changes. Do you want to save your changes now?", "Save Changes") == DialogResult.Yes)
                {
                    Save();
                }
                else
                {
                    bOK = false;
                }
            }
            if (bOK)
            {
                frmPromote frm = new frmPromote();
                // Same arguments as the hiring wizard, including the name as currently typed and
                // the shared connection.
                frm.ShowDialog(this, m_oGlobal.Connection
                    , People.GetFullName(this.ctlName1.First, this.ctlName1.Middle, this.ctlName1.Last, this.ctlName1.Suffix)
                    , m_oGlobal.CompanySettings.Currency
                    , this.ctlSecurityAccount1.Account
                    , m_iPersonID
                    , m_oGlobal.Syncs.LeaveSync, m_oGlobal.Syncs.LeavePlanSync, m_oGlobal.Help, m_oGlobal.UserSettings);
                if (frm.CompensationUpdated)
                {
                    if (ctlCompensation.Visible)
                    {
                        ctlCompensation.Requery();
                    }
                    else
                    {
                        ctlCompensation.EmployeeID.IsNull = true;
                    }
                }
                // The account is copied back whatever the update flags say, including when nothing
                // was changed.
                this.ctlSecurityAccount1.Account = frm.Account;
                if (frm.PositionUpdated)
                {
                    if (ctlPositions2.Visible)
                    {
                        ctlPositions2.Requery();
                    }
                    else
                    {
                        ctlPositions2.EmployeeID.IsNull = true;
                    }
                }
                // Unlike Hire, this does not refresh the employment status or the people explorer.
                if (frm.LeavePlansUpdated)
                {
                    if (ctlLeaveEmployee1.Visible)
                    {
                        ctlLeaveEmployee1.Requery();
                    }
                    else
                    {
                        ctlLeaveEmployee1.EmployeeID.IsNull = true;
                    }
                }
            }
		}
        //----------------------------------------------------------------------------------------
		private void pnlPositions_Resize(object sender, System.EventArgs e)
        {
            // Re-running the layout on each panel resize keeps the grid and termination box
            // filling the panel.
            ResizePositionAndReasonForTermination();
        }

        private void btnRefresh_Click(object sender, System.EventArgs e)
        {
            // Check for unsaved changes first, and save them to prevent any part 
            // of the form from having unsaved changes while the rest of the form refreshes

            bool bOK = true;

            // btnSave.Enabled is the sign of unsaved edits; a No answer skips the refresh and
            // keeps them.
            if (btnSave.Enabled)
            {
                DialogResult drAsk = StandardMsgs.Ask(this, "You cannot refresh until you save changes. Do you want to save changes now?", "Save Changes?");
                if (drAsk == DialogResult.Yes)
                {
                    Save();
                }
                else
                {
                    bOK = false;
                }
            }

            if (bOK)
            {
                Requery();
            }
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            HelpTopicEnum topic;

            // Each known tab maps to one help topic; the personal and personal contact tabs share
            // a topic.
            TabPage tp = this.tabControl1.SelectedTab;

            if (tp == tpCareer)
            {
                topic = HelpTopicEnum.pEmploymentStatus;
            }
            else if (tp == tpPersonal)
            {
                topic = HelpTopicEnum.pPersonalIdentification;
            }
            else if (tp == tpBenefits)
            {
                topic = HelpTopicEnum.pPayrollInfo;
            }
            else if (tp == tpReviews)
            {
                topic = HelpTopicEnum.pReviews;
            }
            else if (tp == tpEducation)
            {
                topic = HelpTopicEnum.pEducation;
            }
            else if (tp == tpCommunication)
            {
                topic = HelpTopicEnum.pCommunications;
            }
            else if (tp == tpTests)
            {
                topic = HelpTopicEnum.pTests;
            }
            else if (tp == tpExperience)
            {
                topic = HelpTopicEnum.pExperience;
            }
            else if (tp == tpEquipment)
            {
                topic = HelpTopicEnum.pEquipment;
            }
            else if (tp == tpPreemployment)
            {
                topic = HelpTopicEnum.pPreemployment;
            }
            else if (tp == tpPersonalContact)
            {
                topic = HelpTopicEnum.pPersonalIdentification;
            }
            else if (tp == tpOther)
            {
                topic = HelpTopicEnum.pCustomerSpecific;
            }
            else if (tp == tpSecurity)
            {
                topic = HelpTopicEnum.pSecurity;
            }
            else if (tp == tpLeave)
            {
                topic = HelpTopicEnum.pLeave;
            }
            else
            {
                // Any tab not listed above, not only the exit checklist tab, falls to this topic.
                topic = HelpTopicEnum.ExitChecklist;
            }
            // The topic is resolved at click time, so help follows whichever tab is selected.
            m_oGlobal.Help.ShowHelp(topic);
        }

        //----------------------------------------------------------------------------------------
        private void picCopyFolder_Click(object sender, System.EventArgs e)
        {
            // Passes this person's ID and GetListAs() to the company settings, which does the copy
            // using the user settings.
            m_oGlobal.CompanySettings.CopyPathToClipboard(m_oGlobal.UserSettings, this, PersonID, GetListAs());
        }

        private void btnPrintLeave_Click(object sender, System.EventArgs e)
        {
            // With FMLA selected the report filter is the FMLA one; otherwise the attendance
            // history filter is used.
            if (ctlLeaveEmployee1.IsFMLASelected())
            {
                frmFilterEmployeeFMLA frm = new frmFilterEmployeeFMLA();
                frm.ShowDialog(this, m_oGlobal.Connection, new NullableID(m_iPersonID));
            }
            else
            {
                // The filter starts from the leave page's current period, leave type and earned
                // setting, so the report matches what the user is viewing.
                PeriodOption period = ctlLeaveEmployee1.LeaveFilterPeriod;
                LeaveTypeX type = ctlLeaveEmployee1.SelectedType;
                bool showEarned = ctlLeaveEmployee1.ShowEarned;
                frmAttendanceHistoryFilter frm = new frmAttendanceHistoryFilter();
                frm.ShowDialog(this, m_oGlobal.Connection, period.Option, new NullableID(m_iPersonID), new NullableID(type.TypeID), showEarned);
            }
        }

        //----------------------------------------------------------------------------------------
        private void btnPrintCheckedOutEquipment_Click(object sender, System.EventArgs e)
        {
            frmEquipmentFilterForm frm = new frmEquipmentFilterForm();
            // Lists only equipment checked out, for this person.
            frm.ShowDialog(this, m_oGlobal.Connection, EquipmentAvailabilityEnum.CheckedOutOnly, new NullableID(m_iPersonID), m_oGlobal.UserSettings);
        }

        //----------------------------------------------------------------------------------------
        private void btnPrintProfile_Click(object sender, System.EventArgs e)
        {
            frmFilterEmployeeProfile frm = new frmFilterEmployeeProfile();
            // Requests every profile section for this person; this window is passed as well as the
            // owner.
            frm.ShowDialog(this, this, m_oGlobal.Connection, EmployeeProfileReportSectionEnum.All, new NullableID(m_iPersonID));
        }

        //----------------------------------------------------------------------------------------
        private void btnPrintTimecards_Click(object sender, System.EventArgs e)
        {
            frmFilterEmployeePeriodTimecard frm = new frmFilterEmployeePeriodTimecard();
            // The timecard report uses the period chosen in the timecard filter on this page.
            frm.ShowDialog(this, m_oGlobal.Connection, new NullableID(m_iPersonID), ctlTimecardFilter.SelectedPeriod.Option);
        }

        //----------------------------------------------------------------------------------------
        private void AskEmployeeDate(EmployeeProfileReportSectionEnum sectionMask, string caption)
        {
            // Asks for a period as well as the person, and limits the report to the sections in
            // sectionMask.
            frmFilterEmployeeSubPeriod frm = new frmFilterEmployeeSubPeriod();
            frm.ShowDialog(this, this.m_oGlobal.Connection, new NullableID(m_iPersonID), sectionMask, caption);
        }

        //----------------------------------------------------------------------------------------
        private void AskEmployee(EmployeeProfileReportSectionEnum sectionMask, string caption)
        {
            // Same as AskEmployeeDate but without the period, for sections not filtered by date.
            frmFilterEmployeeSub frm = new frmFilterEmployeeSub();
            frm.ShowDialog(this, this.m_oGlobal.Connection, new NullableID(m_iPersonID), sectionMask, caption);
        }

        //----------------------------------------------------------------------------------------
        private void btnPrintCommunications_Click(object sender, System.EventArgs e)
        {
            // Communications are reported over a chosen period, so the dated filter is used.
            AskEmployeeDate(EmployeeProfileReportSectionEnum.Communications, "Communication");
        }

        //----------------------------------------------------------------------------------------
        private void btnPrintExitChecklists_Click(object sender, System.EventArgs e)
        {
            // Exit checklists take no period, so the undated filter is used.
            AskEmployee(EmployeeProfileReportSectionEnum.ExitChecklist, "Exit Checklist");
        }

    }
}
