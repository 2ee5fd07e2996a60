using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace InstantHR
{
	public partial class frmPerson : System.Windows.Forms.Form
	{
		/// <summary>
		/// Builds every tab; most editors report changes through HandleDirty, and Apply starts
		/// disabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmPerson));
			this.ctlName1 = new ApexPeopleCtls.ctlName();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tpGeneral = new System.Windows.Forms.TabPage();
			this.btnPrintProfile = new System.Windows.Forms.Button();
			this.ctlNumber = new ApexEmployeeCtls.ctlEmployeeNumber();
			this.ctlHomeContact1 = new ApexPeopleCtls.ctlHomeContact();
			this.ctlHomeAddress1 = new ApexPeopleCtls.ctlHomeAddress();
			this.lblGender = new System.Windows.Forms.Label();
			this.ctlImportantPhone1 = new ApexPeopleCtls.ctlImportantPhone();
			this.ctlWorkAddress1 = new ApexPeopleCtls.ctlWorkAddress();
			this.ctlSelectGender1 = new ApexSelectBoxes.ctlSelectGender();
			this.tpCareer = new System.Windows.Forms.TabPage();
			this.pnlPositions = new System.Windows.Forms.Panel();
			this.ctlTerminated1 = new ctlEmployeeCtls.ctlTerminated();
			this.ctlPositions2 = new ctlEmployeeCtls.ctlEmployeePositions();
			this.ctlStatusHistory1 = new ApexEmployeeCtls.ctlStatusHistory();
			this.ctlOrganization1 = new ApexPeopleCtls.ctlOrganization();
			this.panel11 = new System.Windows.Forms.Panel();
			this.tpPersonal = new System.Windows.Forms.TabPage();
			this.ctlPersonal1 = new ApexPeopleCtls.ctlPersonal();
			this.ctlLicense1 = new ApexPeopleCtls.ctlLicense();
			this.ctlImmigration1 = new ApexPeopleCtls.ctlImmigration();
			this.ctlMilitary1 = new ApexPeopleCtls.ctlMilitary();
			this.tpLeave = new System.Windows.Forms.TabPage();
			this.btnPrintLeave = new System.Windows.Forms.Button();
			this.ctlLeaveEmployee1 = new ApexLeaveCtls.ctlLeaveEmployee();
			this.panel17 = new System.Windows.Forms.Panel();
			this.tpBenefits = new System.Windows.Forms.TabPage();
			this.ctlCompensation = new ApexEmployeeCtls.ctlEmployeePayroll();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tpCobra = new System.Windows.Forms.TabPage();
			this.ctlCOBRA = new ApexEmployeeCtls.ctlEmployeeCOBRA();
			this.tpTimecards = new System.Windows.Forms.TabPage();
			this.btnPrintTimecards = new System.Windows.Forms.Button();
			this.lblTimecardFilter = new System.Windows.Forms.Label();
			this.ctlTimecardFilter = new ApexSelectBoxes.ctlSelectDateRange();
			this.ctlTimeCard = new ApexEmployeeCtls.ctlEmployeeTime();
			this.panel13 = new System.Windows.Forms.Panel();
			this.tpPersonalContact = new System.Windows.Forms.TabPage();
			this.ctlEmergencyContacts1 = new ApexEmployeeCtls.ctlEmergencyContacts();
			this.panel4 = new System.Windows.Forms.Panel();
			this.tpCommunication = new System.Windows.Forms.TabPage();
			this.btnPrintCommunications = new System.Windows.Forms.Button();
			this.lblCommunication = new System.Windows.Forms.Label();
			this.ctlCommunications = new ApexEmployeeCtls.ctlEmployeeCommunications();
			this.panel3 = new System.Windows.Forms.Panel();
			this.tpOther = new System.Windows.Forms.TabPage();
			this.ctlCustom = new ApexPeopleCtls.ctlPersonCustomField();
			this.tpEmployers = new System.Windows.Forms.TabPage();
			this.ctlEmployers1 = new ApexPeopleCtls.ctlEmployers();
			this.panel16 = new System.Windows.Forms.Panel();
			this.tpExperience = new System.Windows.Forms.TabPage();
			this.ctlSkills = new ApexPeopleCtls.ctlPersonSkill();
			this.ctlUnions = new ApexPeopleCtls.ctlPersonUnion();
			this.panel2 = new System.Windows.Forms.Panel();
			this.tpSuccessors = new System.Windows.Forms.TabPage();
			this.ctlSuccessors = new ApexEmployeeCtls.ctlEmployeeSuccessor1();
			this.ctlSucceeding = new ApexEmployeeCtls.ctlEmployeeSuccessor();
			this.panel8 = new System.Windows.Forms.Panel();
			this.tpReviews = new System.Windows.Forms.TabPage();
			this.pnlNoPermissionReview = new System.Windows.Forms.Panel();
			this.lblNoPermissionReview2 = new System.Windows.Forms.Label();
			this.lblNextReview = new System.Windows.Forms.Label();
			this.dtpNextReview = new ApexBaseCtls.ctlAxDateTimePicker();
			this.ctlReviews = new ApexEmployeeCtls.ctlEmployeeReview();
			this.panel5 = new System.Windows.Forms.Panel();
			this.tpTests = new System.Windows.Forms.TabPage();
			this.ctlTraining = new ApexPeopleCtls.ctlPersonTraining();
			this.ctlTests = new ApexPeopleCtls.ctlPersonTest();
			this.panel9 = new System.Windows.Forms.Panel();
			this.tpEducation = new System.Windows.Forms.TabPage();
			this.ctlContinuing = new ApexPeopleCtls.ctlPersonEducationContinuing();
			this.ctlCertifications = new ApexPeopleCtls.ctlPersonCertification();
			this.ctlEducation = new ApexPeopleCtls.ctlPersonEducation();
			this.panel7 = new System.Windows.Forms.Panel();
			this.tpEquipment = new System.Windows.Forms.TabPage();
			this.btnPrintCheckedOutEquipment = new System.Windows.Forms.Button();
			this.ctlEquipmentOut = new ApexCompanyCtls.ctlEquipmentsXEmployee();
			this.lblCheckedOutEquipment = new System.Windows.Forms.Label();
			this.ctlEquipment = new ApexCompanyCtls.ctlEmployeeEquipment();
			this.panel14 = new System.Windows.Forms.Panel();
			this.tpSecurity = new System.Windows.Forms.TabPage();
			this.ctlSecurityAccount1 = new ApexSecurity.ctlSecurityAccount();
			this.tpApplicant = new System.Windows.Forms.TabPage();
			this.ctlApplication1 = new ApexRecruitmentCtls.ctlApplication();
			this.ctlApplicationDates1 = new ApexRecruitmentCtls.ctlApplicationDates();
			this.panel6 = new System.Windows.Forms.Panel();
			this.tpPreemployment = new System.Windows.Forms.TabPage();
			this.btnPrintExitChecklists = new System.Windows.Forms.Button();
			this.ctlExitChecklist = new ApexEmployeeCtls.ctlEmployeChecklistExit();
			this.panel10 = new System.Windows.Forms.Panel();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panel12 = new System.Windows.Forms.Panel();
			this.label13 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ctlImportantContact1 = new ApexPeopleCtls.ctlImportantContact();
			this.pnlApplicantStage = new System.Windows.Forms.Panel();
			this.ctlSelectApplicantStage1 = new ApexSelectBoxes.ctlSelectApplicantStage();
			this.label9 = new System.Windows.Forms.Label();
			this.ctlEmploymentStatus1 = new ApexEmployeeCtls.ctlEmploymentStatus();
			this.ctlSeniority1 = new ApexEmployeeCtls.ctlSeniority();
			this.panel15 = new System.Windows.Forms.Panel();
			this.btnFolder = new System.Windows.Forms.Button();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.chkActiveEmployee = new System.Windows.Forms.CheckBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.picCopyFolder = new System.Windows.Forms.PictureBox();
			this.tabControl1.SuspendLayout();
			this.tpGeneral.SuspendLayout();
			this.tpCareer.SuspendLayout();
			this.pnlPositions.SuspendLayout();
			this.tpPersonal.SuspendLayout();
			this.tpLeave.SuspendLayout();
			this.tpBenefits.SuspendLayout();
			this.tpCobra.SuspendLayout();
			this.tpTimecards.SuspendLayout();
			this.tpPersonalContact.SuspendLayout();
			this.tpCommunication.SuspendLayout();
			this.tpOther.SuspendLayout();
			this.tpEmployers.SuspendLayout();
			this.tpExperience.SuspendLayout();
			this.tpSuccessors.SuspendLayout();
			this.tpReviews.SuspendLayout();
			this.pnlNoPermissionReview.SuspendLayout();
			this.tpTests.SuspendLayout();
			this.tpEducation.SuspendLayout();
			this.tpEquipment.SuspendLayout();
			this.tpSecurity.SuspendLayout();
			this.tpApplicant.SuspendLayout();
			this.tpPreemployment.SuspendLayout();
			this.pnlApplicantStage.SuspendLayout();
			this.SuspendLayout();
			// 
			// ctlName1
			// 
			this.ctlName1.Credentials = "";
			this.ctlName1.First = "";
			this.ctlName1.Last = "";
			this.ctlName1.Location = new System.Drawing.Point(4, 5);
			this.ctlName1.Middle = "";
			this.ctlName1.Name = "ctlName1";
			this.ctlName1.Size = new System.Drawing.Size(260, 154);
			this.ctlName1.Suffix = "";
			this.ctlName1.TabIndex = 0;
			this.ctlName1.Title = "";
			this.ctlName1.DirtyRaised += new System.EventHandler(this.HandleDirty);
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.tpGeneral,
																					  this.tpCareer,
																					  this.tpPersonal,
																					  this.tpLeave,
																					  this.tpBenefits,
																					  this.tpCobra,
																					  this.tpTimecards,
																					  this.tpPersonalContact,
																					  this.tpCommunication,
																					  this.tpOther,
																					  this.tpEmployers,
																					  this.tpExperience,
																					  this.tpSuccessors,
																					  this.tpReviews,
																					  this.tpTests,
																					  this.tpEducation,
																					  this.tpEquipment,
																					  this.tpSecurity,
																					  this.tpApplicant,
																					  this.tpPreemployment});
			this.tabControl1.ImageList = this.imageList1;
			this.tabControl1.Location = new System.Drawing.Point(3, 168);
			this.tabControl1.Multiline = true;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(685, 456);
			this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
			this.tabControl1.TabIndex = 8;
			// 
			// tpGeneral
			// 
			this.tpGeneral.AutoScroll = true;
			this.tpGeneral.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btnPrintProfile,
																					this.ctlNumber,
																					this.ctlHomeContact1,
																					this.ctlHomeAddress1,
																					this.lblGender,
																					this.ctlImportantPhone1,
																					this.ctlWorkAddress1,
																					this.ctlSelectGender1});
			this.tpGeneral.ImageIndex = 0;
			this.tpGeneral.Location = new System.Drawing.Point(4, 80);
			this.tpGeneral.Name = "tpGeneral";
			this.tpGeneral.Size = new System.Drawing.Size(677, 372);
			this.tpGeneral.TabIndex = 0;
			this.tpGeneral.Text = "General";
			// 
			// btnPrintProfile
			// 
			this.btnPrintProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrintProfile.Location = new System.Drawing.Point(576, 336);
			this.btnPrintProfile.Name = "btnPrintProfile";
			this.btnPrintProfile.Size = new System.Drawing.Size(96, 24);
			this.btnPrintProfile.TabIndex = 56;
			this.btnPrintProfile.Text = "&Print...";
			this.btnPrintProfile.Click += new System.EventHandler(this.btnPrintProfile_Click);
			// 
			// ctlNumber
			// 
			this.ctlNumber.EmployeeNumber = "";
			this.ctlNumber.Location = new System.Drawing.Point(336, 168);
			this.ctlNumber.Name = "ctlNumber";
			this.ctlNumber.Size = new System.Drawing.Size(232, 48);
			this.ctlNumber.TabIndex = 53;
			this.ctlNumber.DirtyRaised += new System.EventHandler(this.HandleDirty);
			// 
			// ctlHomeContact1
			// 
			this.ctlHomeContact1.Email = "";
			this.ctlHomeContact1.HomeFax = "";
			this.ctlHomeContact1.HomePhone = "";
			this.ctlHomeContact1.Location = new System.Drawing.Point(304, 240);
			this.ctlHomeContact1.Name = "ctlHomeContact1";
			this.ctlHomeContact1.Size = new System.Drawing.Size(368, 72);
			this.ctlHomeContact1.TabIndex = 54;
			this.ctlHomeContact1.DirtyRaised += new System.EventHandler(this.HandleDirty);
			// 
			// ctlHomeAddress1
			// 
			this.ctlHomeAddress1.Dirty = false;
			this.ctlHomeAddress1.HomeAddress = "";
			this.ctlHomeAddress1.HomeAddress2 = "";
			this.ctlHomeAddress1.HomeCity = "";
			this.ctlHomeAddress1.HomeCountry = "";
			this.ctlHomeAddress1.HomeState = "";
			this.ctlHomeAddress1.HomeZip = "";
			this.ctlHomeAddress1.Location = new System.Drawing.Point(8, 192);
			this.ctlHomeAddress1.Name = "ctlHomeAddress1";
			this.ctlHomeAddress1.Size = new System.Drawing.Size(288, 176);
			this.ctlHomeAddress1.TabIndex = 51;
			this.ctlHomeAddress1.DirtyRaised += new System.EventHandler(this.HandleDirty);
			// 
			// lblGender
			// 
			this.lblGender.Location = new System.Drawing.Point(312, 312);
			this.lblGender.Name = "lblGender";
			this.lblGender.Size = new System.Drawing.Size(80, 21);
			this.lblGender.TabIndex = 54;
			this.lblGender.Text = "Gender";
			this.lblGender.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ctlImportantPhone1
			// 
			this.ctlImportantPhone1.HomeOfficePhone = "";
			this.ctlImportantPhone1.Location = new System.Drawing.Point(304, 32);
			this.ctlImportantPhone1.MobilePhone = "";
			this.ctlImportantPhone1.Name = "ctlImportantPhone1";
			this.ctlImportantPhone1.Pager = "";
			this.ctlImportantPhone1.Size = new System.Drawing.Size(288, 119);
			this.ctlImportantPhone1.TabIndex = 52;
			this.ctlImportantPhone1.TollFreePhone = "";
			this.ctlImportantPhone1.WorkFax = "";
			this.ctlImportantPhone1.DirtyRaised += new System.EventHandler(this.HandleDirty);
			// 
			// ctlWorkAddress1
			// 
			this.ctlWorkAddress1.Dirty = false;
			this.ctlWorkAddress1.Location = new System.Drawing.Point(8, 8);
			this.ctlWorkAddress1.Name = "ctlWorkAddress1";
			this.ctlWorkAddress1.Size = new System.Drawing.Size(288, 177);
			this.ctlWorkAddress1.TabIndex = 50;
			this.ctlWorkAddress1.WorkAddress = "";
			this.ctlWorkAddress1.WorkAddress2 = "";
			this.ctlWorkAddress1.WorkCity = "";
			this.ctlWorkAddress1.WorkCountry = "";
			this.ctlWorkAddress1.WorkState = "";
			this.ctlWorkAddress1.WorkZip = "";
			this.ctlWorkAddress1.DirtyRaised += new System.EventHandler(this.HandleDirty);
			// 
			// ctlSelectGender1
			// 
			this.ctlSelectGender1.Location = new System.Drawing.Point(392, 312);
			this.ctlSelectGender1.Male = false;
			this.ctlSelectGender1.Name = "ctlSelectGender1";
			this.ctlSelectGender1.Size = new System.Drawing.Size(104, 21);
			this.ctlSelectGender1.TabIndex = 55;
			this.ctlSelectGender1.SelectionChangeCommitted += new System.EventHandler(this.HandleDirtyGender);
			// 
			// tpCareer
			// 
			this.tpCareer.AutoScroll = true;
			this.tpCareer.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.pnlPositions,
																				   this.ctlStatusHistory1,
																				   this.ctlOrganization1,
																				   this.panel11});
			this.tpCareer.ImageIndex = 20;
			this.tpCareer.Location = new System.Drawing.Point(4, 80);
			this.tpCareer.Name = "tpCareer";
			this.tpCareer.Size = new System.Drawing.Size(677, 372);
			this.tpCareer.TabIndex = 2;
			this.tpCareer.Text = "Career";
			// 
			// pnlPositions
			// 
			this.pnlPositions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlPositions.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.ctlTerminated1,
																					   this.ctlPositions2});
			this.pnlPositions.Location = new System.Drawing.Point(8, 168);
			this.pnlPositions.Name = "pnlPositions";
			this.pnlPositions.Size = new System.Drawing.Size(664, 200);
			this.pnlPositions.TabIndex = 8;
			this.pnlPositions.Resize += new System.EventHandler(this.pnlPositions_Resize);
			// 
			// ctlTerminated1
			// 
			this.ctlTerminated1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ctlTerminated1.Location = new System.Drawing.Point(0, 112);
			this.ctlTerminated1.Name = "ctlTerminated1";
			this.ctlTerminated1.Reason = "";
			this.ctlTerminated1.Rehire = false;
			this.ctlTerminated1.Size = new System.Drawing.Size(664, 88);
			this.ctlTerminated1.TabIndex = 3;
			this.ctlTerminated1.DirtyRaised += new System.EventHandler(this.HandleDirty);
			// 
			// ctlPositions2
			// 
			this.ctlPositions2.AllowDelete = true;
			this.ctlPositions2.AllowNew = true;
			this.ctlPositions2.AllowSorting = false;
			this.ctlPositions2.AlternatingBackColor = System.Drawing.Color.LavenderBlush;
			this.ctlPositions2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ctlPositions2.Caption = "Position History";
			this.ctlPositions2.ColumnHeadersVisible = true;
			this.ctlPositions2.CurrentRow = null;
			this.ctlPositions2.CurrentRowIndex = -1;
			this.ctlPositions2.InterceptDeleteKey = null;
			this.ctlPositions2.Name = "ctlPositions2";
			this.ctlPositions2.PermissionDenied = false;
			this.ctlPositions2.ReadOnly = false;
			this.ctlPositions2.RowHeaderBase = -1;
			this.ctlPositions2.RowHeaderColumnIndex = -1;
			this.ctlPositions2.RowHeaderRightAlign = false;
			this.ctlPositions2.RowHeadersVisible = true;
			this.ctlPositions2.RowHeaderWidth = 35;
			this.ctlPositions2.Size = new System.Drawing.Size(664, 104);
			this.ctlPositions2.TabIndex = 2;
			this.ctlPositions2.DirtyRaised += new System.EventHandler(this.HandleDirty);
			this.ctlPositions2.VisibleChanged += new System.EventHandler(this.ctlPositions2_VisibleChanged);
			// 
			// ctlStatusHistory1
			// 
			this.ctlStatusHistory1.AllowDelete = true;
			this.ctlStatusHistory1.AllowNew = true;
			this.ctlStatusHistory1.AllowSorting = false;
			this.ctlStatusHistory1.AlternatingBackColor = System.Drawing.Color.BlanchedAlmond;
			this.ctlStatusHistory1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ctlStatusHistory1.Caption = "Status History";
			this.ctlStatusHistory1.ColumnHeadersVisible = true;
			this.ctlStatusHistory1.CurrentRow = null;
			this.ctlStatusHistory1.CurrentRowIndex = -1;
			this.ctlStatusHistory1.InterceptDeleteKey = null;
			this.ctlStatusHistory1.Location = new System.Drawing.Point(280, 8);
			this.ctlStatusHistory1.Name = "ctlStatusHistory1";
			this.ctlStatusHistory1.PermissionDenied = false;
			this.ctlStatusHistory1.ReadOnly = false;
			this.ctlStatusHistory1.RowHeaderBase = -1;
			this.ctlStatusHistory1.RowHeaderColumnIndex = -1;
			this.ctlStatusHistory1.RowHeaderRightAlign = false;
			this.ctlStatusHistory1.RowHeadersVisible = true;
			this.ctlStatusHistory1.RowHeaderWidth = 35;
			this.ctlStatusHistory1.Size = new System.Drawing.Size(392, 152);
			this.ctlStatusHistory1.TabIndex = 1;
			this.ctlStatusHistory1.DirtyRaised += new System.EventHandler(this.HandleDirty);
			this.ctlStatusHistory1.VisibleChanged += new System.EventHandler(this.ctlStatusHistory1_VisibleChanged);
			this.ctlStatusHistory1.TerminatedChanged += new System.EventHandler(this.ctlStatusHistory1_TerminatedChanged);
			// 
			// ctlOrganization1
			// 
			this.ctlOrganization1.DepartmentID = 0;
			this.ctlOrganization1.Dirty = false;
			this.ctlOrganization1.DivisionID = 0;
			this.ctlOrganization1.Location = new System.Drawing.Point(8, 8);
			this.ctlOrganization1.LocationID = 0;
			this.ctlOrganization1.Name = "ctlOrganization1";
			this.ctlOrganization1.ShiftID = 0;
			this.ctlOrganization1.Size = new System.Drawing.Size(272, 160);
			this.ctlOrganization1.TabIndex = 0;
			this.ctlOrganization1.DirtyRaised += new System.EventHandler(this.HandleDirty);
			// 
			// panel11
			// 
			this.panel11.Location = new System.Drawing.Point(424, 72);
			this.panel11.Name = "panel11";
			this.panel11.Size = new System.Drawing.Size(8, 296);
			this.panel11.TabIndex = 7;
			// 
			// tpPersonal
			// 
			this.tpPersonal.AutoScroll = true;
			this.tpPersonal.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.ctlPersonal1,
																					 this.ctlLicense1,
																					 this.ctlImmigration1,
																					 this.ctlMilitary1});
			this.tpPersonal.ImageIndex = 18;
			this.tpPersonal.Location = new System.Drawing.Point(4, 80);
			this.tpPersonal.Name = "tpPersonal";
			this.tpPersonal.Size = new System.Drawing.Size(677, 372);
			this.tpPersonal.TabIndex = 1;
			this.tpPersonal.Text = "Personal Info";
			// 
			// ctlPersonal1
			// 
			this.ctlPersonal1.Children = "";
			this.ctlPersonal1.Dependants = 0;
			this.ctlPersonal1.Disabled = false;
			this.ctlPersonal1.DOB = new System.DateTime(2003, 12, 9, 0, 0, 0, 0);
			this.ctlPersonal1.DOBIsNull = false;
			this.ctlPersonal1.Location = new System.Drawing.Point(8, 8);
			this.ctlPersonal1.MaritalStatusID = 0;
			this.ctlPersonal1.Name = "ctlPersonal1";
			this.ctlPersonal1.RaceID = 0;
			this.ctlPersonal1.Size = new System.Drawing.Size(304, 208);
			this.ctlPersonal1.Smoker = false;
			this.ctlPersonal1.Spouse = "";
			this.ctlPersonal1.SSN = "";
			this.ctlPersonal1.TabIndex = 0;
			this.ctlPersonal1.DirtyRaised += new System.EventHandler(this.HandleDirty);
			// 
			// ctlLicense1
			// 
			this.ctlLicense1.CDL = false;
			this.ctlLicense1.InsuranceExpires = new System.DateTime(2003, 12, 9, 0, 0, 0, 0);
			this.ctlLicense1.InsuranceExpiresIsNull = false;
			this.ctlLicense1.LicenseExpires = new System.DateTime(2003, 12, 9, 0, 0, 0, 0);
			this.ctlLicense1.LicenseExpiresIsNull = false;
			this.ctlLicense1.LicenseNumber = "";
			this.ctlLicense1.Location = new System.Drawing.Point(8, 216);
			this.ctlLicense1.Name = "ctlLicense1";
			this.ctlLicense1.Size = new System.Drawing.Size(298, 152);
			this.ctlLicense1.State = "";
			this.ctlLicense1.TabIndex = 2;
			this.ctlLicense1.DirtyRaised += new System.EventHandler(this.HandleDirty);
			// 
			// ctlImmigration1
			// 
			this.ctlImmigration1.Country = "";
			this.ctlImmigration1.I9StatusID = 0;
			this.ctlImmigration1.Location = new System.Drawing.Point(320, 8);
			this.ctlImmigration1.Name = "ctlImmigration1";
			this.ctlImmigration1.Passport = "";
			this.ctlImmigration1.PassportExpires = new System.DateTime(2003, 12, 9, 0, 0, 0, 0);
			this.ctlImmigration1.PassportExpiresIsNull = false;
			this.ctlImmigration1.RenewI9Status = new System.DateTime(2003, 12, 9, 0, 0, 0, 0);
			this.ctlImmigration1.RenewI9StatusIsNull = false;
			this.ctlImmigration1.Size = new System.Drawing.Size(315, 204);
			this.ctlImmigration1.TabIndex = 1;
			this.ctlImmigration1.Visa = "";
			this.ctlImmigration1.VisaExpires = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.ctlImmigration1.VisaExpiresIsNull = false;
			this.ctlImmigration1.DirtyRaised += new System.EventHandler(this.HandleDirty);
			// 
			// ctlMilitary1
			// 
			this.ctlMilitary1.Location = new System.Drawing.Point(320, 216);
			this.ctlMilitary1.MilitaryMask = ApexBOs.MilitaryServiceEnum.None;
			this.ctlMilitary1.Name = "ctlMilitary1";
			this.ctlMilitary1.Size = new System.Drawing.Size(244, 130);
			this.ctlMilitary1.TabIndex = 3;
			this.ctlMilitary1.DirtyRaised += new System.EventHandler(this.HandleDirty);
			// 
			// tpLeave
			// 
			this.tpLeave.AutoScroll = true;
			this.tpLeave.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.btnPrintLeave,
																				  this.ctlLeaveEmployee1,
																				  this.panel17});
			this.tpLeave.ImageIndex = 19;
			this.tpLeave.Location = new System.Drawing.Point(4, 80);
			this.tpLeave.Name = "tpLeave";
			this.tpLeave.Size = new System.Drawing.Size(677, 372);
			this.tpLeave.TabIndex = 4;
			this.tpLeave.Text = "Leave, FMLA & Tardiness";
			this.tpLeave.VisibleChanged += new System.EventHandler(this.tpLeave_VisibleChanged);
			// 
			// btnPrintLeave
			// 
			this.btnPrintLeave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrintLeave.Location = new System.Drawing.Point(568, 216);
			this.btnPrintLeave.Name = "btnPrintLeave";
			this.btnPrintLeave.Size = new System.Drawing.Size(96, 24);
			this.btnPrintLeave.TabIndex = 5;
			this.btnPrintLeave.Text = "&Print...";
			this.btnPrintLeave.Click += new System.EventHandler(this.btnPrintLeave_Click);
			// 
			// ctlLeaveEmployee1
			// 
			this.ctlLeaveEmployee1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ctlLeaveEmployee1.Location = new System.Drawing.Point(8, 8);
			this.ctlLeaveEmployee1.Name = "ctlLeaveEmployee1";
			this.ctlLeaveEmployee1.ShowEarned = false;
			this.ctlLeaveEmployee1.Size = new System.Drawing.Size(664, 360);
			this.ctlLeaveEmployee1.TabIndex = 0;
			// 
			// panel17
			// 
			this.panel17.Location = new System.Drawing.Point(600, 200);
			this.panel17.Name = "panel17";
			this.panel17.Size = new System.Drawing.Size(8, 136);
			this.panel17.TabIndex = 4;
			// 
			// tpBenefits
			// 
			this.tpBenefits.AutoScroll = true;
			this.tpBenefits.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.ctlCompensation,
																					 this.panel1});
			this.tpBenefits.ImageIndex = 21;
			this.tpBenefits.Location = new System.Drawing.Point(4, 80);
			this.tpBenefits.Name = "tpBenefits";
			this.tpBenefits.Size = new System.Drawing.Size(677, 372);
			this.tpBenefits.TabIndex = 6;
			this.tpBenefits.Text = "Payroll, Compensation & Benefits";
			// 
			// ctlCompensation
			// 
			this.ctlCompensation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ctlCompensation.DirectDeposit = false;
			this.ctlCompensation.FilingStatusID = 0;
			this.ctlCompensation.FirstPayrollPayment = new System.Decimal(new int[] {
																						0,
																						0,
																						0,
																						0});
			this.ctlCompensation.FITExemptions = 1;
			this.ctlCompensation.HolidayPayMultiplier = new System.Decimal(new int[] {
																						 1,
																						 0,
																						 0,
																						 0});
			this.ctlCompensation.Location = new System.Drawing.Point(8, 8);
			this.ctlCompensation.Name = "ctlCompensation";
			this.ctlCompensation.OTBasis = ApexBOs.OTBasisEnum.Weekly;
			this.ctlCompensation.OTPayMultiplier = new System.Decimal(new int[] {
																					15,
																					0,
																					0,
																					65536});
			this.ctlCompensation.Salaried = false;
			this.ctlCompensation.Size = new System.Drawing.Size(664, 362);
			this.ctlCompensation.TabIndex = 0;
			this.ctlCompensation.WeekendPayMultiplier = new System.Decimal(new int[] {
																						 1,
																						 0,
																						 0,
																						 0});
			this.ctlCompensation.DirtyRaised += new System.EventHandler(this.HandleDirty);
			this.ctlCompensation.VisibleChanged += new System.EventHandler(this.ctlCompensation_VisibleChanged);
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(424, 264);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(48, 56);
			this.panel1.TabIndex = 1;
			// 
			// tpCobra
			// 
			this.tpCobra.AutoScroll = true;
			this.tpCobra.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.ctlCOBRA});
			this.tpCobra.ImageIndex = 15;
			this.tpCobra.Location = new System.Drawing.Point(4, 80);
			this.tpCobra.Name = "tpCobra";
			this.tpCobra.Size = new System.Drawing.Size(677, 372);
			this.tpCobra.TabIndex = 23;
			this.tpCobra.Text = "COBRA";
			// 
			// ctlCOBRA
			// 
			this.ctlCOBRA.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ctlCOBRA.Location = new System.Drawing.Point(8, 8);
			this.ctlCOBRA.Name = "ctlCOBRA";
			this.ctlCOBRA.Size = new System.Drawing.Size(664, 362);
			this.ctlCOBRA.TabIndex = 0;
			this.ctlCOBRA.VisibleChanged += new System.EventHandler(this.ctlCOBRA_VisibleChanged);
			this.ctlCOBRA.DirtyRaised += new System.EventHandler(this.HandleDirty);
			// 
			// tpTimecards
			// 
			this.tpTimecards.AutoScroll = true;
			this.tpTimecards.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.btnPrintTimecards,
																					  this.lblTimecardFilter,
																					  this.ctlTimecardFilter,
																					  this.ctlTimeCard,
																					  this.panel13});
			this.tpTimecards.ImageIndex = 12;
			this.tpTimecards.Location = new System.Drawing.Point(4, 80);
			this.tpTimecards.Name = "tpTimecards";
			this.tpTimecards.Size = new System.Drawing.Size(677, 372);
			this.tpTimecards.TabIndex = 25;
			this.tpTimecards.Text = "Timecards";
			// 
			// btnPrintTimecards
			// 
			this.btnPrintTimecards.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPrintTimecards.Location = new System.Drawing.Point(416, 344);
			this.btnPrintTimecards.Name = "btnPrintTimecards";
			this.btnPrintTimecards.Size = new System.Drawing.Size(96, 24);
			this.btnPrintTimecards.TabIndex = 6;
			this.btnPrintTimecards.Text = "&Print...";
			this.btnPrintTimecards.Click += new System.EventHandler(this.btnPrintTimecards_Click);
			// 
			// lblTimecardFilter
			// 
			this.lblTimecardFilter.Location = new System.Drawing.Point(6, 6);
			this.lblTimecardFilter.Name = "lblTimecardFilter";
			this.lblTimecardFilter.Size = new System.Drawing.Size(146, 22);
			this.lblTimecardFilter.TabIndex = 0;
			this.lblTimecardFilter.Text = "Show Timecard Entries for";
			this.lblTimecardFilter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ctlTimecardFilter
			// 
			this.ctlTimecardFilter.Location = new System.Drawing.Point(152, 6);
			this.ctlTimecardFilter.Name = "ctlTimecardFilter";
			this.ctlTimecardFilter.Size = new System.Drawing.Size(200, 22);
			this.ctlTimecardFilter.TabIndex = 1;
			this.ctlTimecardFilter.MaybeCancel += new System.ComponentModel.CancelEventHandler(this.ctlTimecardFilter_MaybeCancel);
			this.ctlTimecardFilter.SelectionChangeCommitted += new System.EventHandler(this.ctlTimecardFilter_SelectionChangeCommitted);
			// 
			// ctlTimeCard
			// 
			this.ctlTimeCard.AllowDelete = true;
			this.ctlTimeCard.AllowNew = true;
			this.ctlTimeCard.AllowSorting = false;
			this.ctlTimeCard.AlternatingBackColor = System.Drawing.Color.LemonChiffon;
			this.ctlTimeCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.ctlTimeCard.Caption = "Timecards";
			this.ctlTimeCard.ColumnHeadersVisible = true;
			this.ctlTimeCard.CurrentRow = null;
			this.ctlTimeCard.CurrentRowIndex = -1;
			this.ctlTimeCard.InterceptDeleteKey = null;
			this.ctlTimeCard.Location = new System.Drawing.Point(8, 32);
			this.ctlTimeCard.Name = "ctlTimeCard";
			this.ctlTimeCard.PermissionDenied = false;
			this.ctlTimeCard.ReadOnly = false;
			this.ctlTimeCard.RowHeaderBase = -1;
			this.ctlTimeCard.RowHeaderColumnIndex = -1;
			this.ctlTimeCard.RowHeaderRightAlign = false;
			this.ctlTimeCard.RowHeadersVisible = true;
			this.ctlTimeCard.RowHeaderWidth = 35;
			this.ctlTimeCard.Size = new System.Drawing.Size(504, 336);
			this.ctlTimeCard.TabIndex = 2;
			this.ctlTimeCard.DirtyRaised += new System.EventHandler(this.HandleDirty);
			this.ctlTimeCard.VisibleChanged += new System.EventHandler(this.ctlTimeCard_VisibleChanged);
			// 
			// panel13
			// 
			this.panel13.Location = new System.Drawing.Point(296, 8);
			this.panel13.Name = "panel13";
			this.panel13.Size = new System.Drawing.Size(8, 168);
			this.panel13.TabIndex = 3;
			// 
			// tpPersonalContact
			// 
			this.tpPersonalContact.AutoScroll = true;
			this.tpPersonalContact.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.ctlEmergencyContacts1,
																							this.panel4});
			this.tpPersonalContact.ImageIndex = 11;
			this.tpPersonalContact.Location = new System.Drawing.Point(4, 80);
			this.tpPersonalContact.Name = "tpPersonalContact";
			this.tpPersonalContact.Size = new System.Drawing.Size(677, 372);
			this.tpPersonalContact.TabIndex = 20;
			this.tpPersonalContact.Text = "Emergency Contacts";
			// 
			// ctlEmergencyContacts1
			// 
			this.ctlEmergencyContacts1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ctlEmergencyContacts1.Location = new System.Drawing.Point(8, 8);
			this.ctlEmergencyContacts1.Name = "ctlEmergencyContacts1";
			this.ctlEmergencyContacts1.SelectedIndex = -1;
			this.ctlEmergencyContacts1.Size = new System.Drawing.Size(664, 354);
			this.ctlEmergencyContacts1.TabIndex = 2;
			this.ctlEmergencyContacts1.VisibleChanged += new System.EventHandler(this.ctlEmergencyContacts1_VisibleChanged);
			// 
			// panel4
			// 
			this.panel4.Location = new System.Drawing.Point(416, 8);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(8, 184);
			this.panel4.TabIndex = 3;
			// 
			// tpCommunication
			// 
			this.tpCommunication.AutoScroll = true;
			this.tpCommunication.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.btnPrintCommunications,
																						  this.lblCommunication,
																						  this.ctlCommunications,
																						  this.panel3});
			this.tpCommunication.ImageIndex = 1;
			this.tpCommunication.Location = new System.Drawing.Point(4, 80);
			this.tpCommunication.Name = "tpCommunication";
			this.tpCommunication.Size = new System.Drawing.Size(677, 372);
			this.tpCommunication.TabIndex = 11;
			this.tpCommunication.Text = "Communication";
			// 
			// btnPrintCommunications
			// 
			this.btnPrintCommunications.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrintCommunications.Location = new System.Drawing.Point(576, 344);
			this.btnPrintCommunications.Name = "btnPrintCommunications";
			this.btnPrintCommunications.Size = new System.Drawing.Size(96, 24);
			this.btnPrintCommunications.TabIndex = 4;
			this.btnPrintCommunications.Text = "&Print...";
			this.btnPrintCommunications.Click += new System.EventHandler(this.btnPrintCommunications_Click);
			// 
			// lblCommunication
			// 
			this.lblCommunication.Location = new System.Drawing.Point(8, 8);
			this.lblCommunication.Name = "lblCommunication";
			this.lblCommunication.Size = new System.Drawing.Size(163, 16);
			this.lblCommunication.TabIndex = 0;
			this.lblCommunication.Text = "Communication History";
			// 
			// ctlCommunications
			// 
			this.ctlCommunications.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ctlCommunications.Location = new System.Drawing.Point(8, 24);
			this.ctlCommunications.Name = "ctlCommunications";
			this.ctlCommunications.SelectedIndex = -1;
			this.ctlCommunications.Size = new System.Drawing.Size(664, 346);
			this.ctlCommunications.TabIndex = 1;
			this.ctlCommunications.VisibleChanged += new System.EventHandler(this.ctlCommunications_VisibleChanged);
			// 
			// panel3
			// 
			this.panel3.Location = new System.Drawing.Point(312, 8);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(8, 144);
			this.panel3.TabIndex = 3;
			// 
			// tpOther
			// 
			this.tpOther.AutoScroll = true;
			this.tpOther.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.ctlCustom});
			this.tpOther.ImageIndex = 6;
			this.tpOther.Location = new System.Drawing.Point(4, 80);
			this.tpOther.Name = "tpOther";
			this.tpOther.Size = new System.Drawing.Size(677, 372);
			this.tpOther.TabIndex = 21;
			this.tpOther.Text = "Other";
			// 
			// ctlCustom
			// 
			this.ctlCustom.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.ctlCustom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ctlCustom.Location = new System.Drawing.Point(8, 8);
			this.ctlCustom.Name = "ctlCustom";
			this.ctlCustom.Note = "";
			this.ctlCustom.Size = new System.Drawing.Size(664, 32);
			this.ctlCustom.TabIndex = 1;
			this.ctlCustom.DirtyRaised += new System.EventHandler(this.HandleDirty);
			this.ctlCustom.VisibleChanged += new System.EventHandler(this.ctlCustom_VisibleChanged);
			// 
			// tpEmployers
			// 
			this.tpEmployers.AutoScroll = true;
			this.tpEmployers.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.ctlEmployers1,
																					  this.panel16});
			this.tpEmployers.ImageIndex = 17;
			this.tpEmployers.Location = new System.Drawing.Point(4, 80);
			this.tpEmployers.Name = "tpEmployers";
			this.tpEmployers.Size = new System.Drawing.Size(677, 372);
			this.tpEmployers.TabIndex = 24;
			this.tpEmployers.Text = "Previous Employers";
			this.tpEmployers.VisibleChanged += new System.EventHandler(this.tpEmployers_VisibleChanged);
			// 
			// ctlEmployers1
			// 
			this.ctlEmployers1.AllowDelete = true;
			this.ctlEmployers1.AllowNew = true;
			this.ctlEmployers1.AllowSorting = false;
			this.ctlEmployers1.AlternatingBackColor = System.Drawing.Color.LemonChiffon;
			this.ctlEmployers1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ctlEmployers1.Caption = "Previous Employers";
			this.ctlEmployers1.ColumnHeadersVisible = true;
			this.ctlEmployers1.CurrentRow = null;
			this.ctlEmployers1.CurrentRowIndex = -1;
			this.ctlEmployers1.InterceptDeleteKey = null;
			this.ctlEmployers1.Location = new System.Drawing.Point(8, 8);
			this.ctlEmployers1.Name = "ctlEmployers1";
			this.ctlEmployers1.PermissionDenied = false;
			this.ctlEmployers1.ReadOnly = false;
			this.ctlEmployers1.RowHeaderBase = -1;
			this.ctlEmployers1.RowHeaderColumnIndex = -1;
			this.ctlEmployers1.RowHeaderRightAlign = false;
			this.ctlEmployers1.RowHeadersVisible = true;
			this.ctlEmployers1.RowHeaderWidth = 35;
			this.ctlEmployers1.Size = new System.Drawing.Size(664, 360);
			this.ctlEmployers1.TabIndex = 0;
			this.ctlEmployers1.DirtyRaised += new System.EventHandler(this.HandleDirty);
			// 
			// panel16
			// 
			this.panel16.Location = new System.Drawing.Point(408, 8);
			this.panel16.Name = "panel16";
			this.panel16.Size = new System.Drawing.Size(8, 112);
			this.panel16.TabIndex = 1;
			// 
			// tpExperience
			// 
			this.tpExperience.AutoScroll = true;
			this.tpExperience.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.ctlSkills,
																					   this.ctlUnions,
																					   this.panel2});
			this.tpExperience.ImageIndex = 16;
			this.tpExperience.Location = new System.Drawing.Point(4, 80);
			this.tpExperience.Name = "tpExperience";
			this.tpExperience.Size = new System.Drawing.Size(677, 372);
			this.tpExperience.TabIndex = 14;
			this.tpExperience.Text = "Skills & Unions";
			// 
			// ctlSkills
			// 
			this.ctlSkills.AllowDelete = true;
			this.ctlSkills.AllowNew = true;
			this.ctlSkills.AllowSorting = false;
			this.ctlSkills.AlternatingBackColor = System.Drawing.Color.Lavender;
			this.ctlSkills.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.ctlSkills.Caption = "Skills";
			this.ctlSkills.ColumnHeadersVisible = true;
			this.ctlSkills.CurrentRow = null;
			this.ctlSkills.CurrentRowIndex = -1;
			this.ctlSkills.InterceptDeleteKey = null;
			this.ctlSkills.Location = new System.Drawing.Point(8, 184);
			this.ctlSkills.Name = "ctlSkills";
			this.ctlSkills.PermissionDenied = false;
			this.ctlSkills.ReadOnly = false;
			this.ctlSkills.RowHeaderBase = -1;
			this.ctlSkills.RowHeaderColumnIndex = -1;
			this.ctlSkills.RowHeaderRightAlign = false;
			this.ctlSkills.RowHeadersVisible = true;
			this.ctlSkills.RowHeaderWidth = 35;
			this.ctlSkills.Size = new System.Drawing.Size(432, 184);
			this.ctlSkills.TabIndex = 1;
			this.ctlSkills.DirtyRaised += new System.EventHandler(this.HandleDirty);
			this.ctlSkills.VisibleChanged += new System.EventHandler(this.ctlSkills_VisibleChanged);
			// 
			// ctlUnions
			// 
			this.ctlUnions.AllowDelete = true;
			this.ctlUnions.AllowNew = true;
			this.ctlUnions.AllowSorting = false;
			this.ctlUnions.AlternatingBackColor = System.Drawing.Color.BlanchedAlmond;
			this.ctlUnions.Caption = "Union Membership";
			this.ctlUnions.ColumnHeadersVisible = true;
			this.ctlUnions.CurrentRow = null;
			this.ctlUnions.CurrentRowIndex = -1;
			this.ctlUnions.InterceptDeleteKey = null;
			this.ctlUnions.Location = new System.Drawing.Point(8, 8);
			this.ctlUnions.Name = "ctlUnions";
			this.ctlUnions.PermissionDenied = false;
			this.ctlUnions.ReadOnly = false;
			this.ctlUnions.RowHeaderBase = -1;
			this.ctlUnions.RowHeaderColumnIndex = -1;
			this.ctlUnions.RowHeaderRightAlign = false;
			this.ctlUnions.RowHeadersVisible = true;
			this.ctlUnions.RowHeaderWidth = 35;
			this.ctlUnions.Size = new System.Drawing.Size(432, 168);
			this.ctlUnions.TabIndex = 0;
			this.ctlUnions.DirtyRaised += new System.EventHandler(this.HandleDirty);
			this.ctlUnions.VisibleChanged += new System.EventHandler(this.ctlUnions_VisibleChanged);
			// 
			// panel2
			// 
			this.panel2.Location = new System.Drawing.Point(200, 8);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(8, 256);
			this.panel2.TabIndex = 2;
			// 
			// tpSuccessors
			// 
			this.tpSuccessors.AutoScroll = true;
			this.tpSuccessors.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.ctlSuccessors,
																					   this.ctlSucceeding,
																					   this.panel8});
			this.tpSuccessors.ImageIndex = 7;
			this.tpSuccessors.Location = new System.Drawing.Point(4, 80);
			this.tpSuccessors.Name = "tpSuccessors";
			this.tpSuccessors.Size = new System.Drawing.Size(677, 372);
			this.tpSuccessors.TabIndex = 26;
			this.tpSuccessors.Text = "Succession";
			// 
			// ctlSuccessors
			// 
			this.ctlSuccessors.AllowDelete = true;
			this.ctlSuccessors.AllowNew = true;
			this.ctlSuccessors.AllowSorting = false;
			this.ctlSuccessors.AlternatingBackColor = System.Drawing.Color.LemonChiffon;
			this.ctlSuccessors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.ctlSuccessors.Caption = "Succeeds";
			this.ctlSuccessors.ColumnHeadersVisible = true;
			this.ctlSuccessors.CurrentRow = null;
			this.ctlSuccessors.CurrentRowIndex = -1;
			this.ctlSuccessors.InterceptDeleteKey = null;
			this.ctlSuccessors.Location = new System.Drawing.Point(8, 184);
			this.ctlSuccessors.Name = "ctlSuccessors";
			this.ctlSuccessors.PermissionDenied = false;
			this.ctlSuccessors.ReadOnly = false;
			this.ctlSuccessors.RowHeaderBase = -1;
			this.ctlSuccessors.RowHeaderColumnIndex = -1;
			this.ctlSuccessors.RowHeaderRightAlign = false;
			this.ctlSuccessors.RowHeadersVisible = true;
			this.ctlSuccessors.RowHeaderWidth = 35;
			this.ctlSuccessors.Size = new System.Drawing.Size(488, 184);
			this.ctlSuccessors.TabIndex = 1;
			this.ctlSuccessors.DirtyRaised += new System.EventHandler(this.HandleDirty);
			this.ctlSuccessors.VisibleChanged += new System.EventHandler(this.ctlSuccessors_VisibleChanged);
			// 
			// ctlSucceeding
			// 
			this.ctlSucceeding.AllowDelete = true;
			this.ctlSucceeding.AllowNew = true;
			this.ctlSucceeding.AllowSorting = false;
			this.ctlSucceeding.AlternatingBackColor = System.Drawing.Color.LemonChiffon;
			this.ctlSucceeding.Caption = "Succeeded by";
			this.ctlSucceeding.ColumnHeadersVisible = true;
			this.ctlSucceeding.CurrentRow = null;
			this.ctlSucceeding.CurrentRowIndex = -1;
			this.ctlSucceeding.InterceptDeleteKey = null;
			this.ctlSucceeding.Location = new System.Drawing.Point(8, 8);
			this.ctlSucceeding.Name = "ctlSucceeding";
			this.ctlSucceeding.PermissionDenied = false;
			this.ctlSucceeding.ReadOnly = false;
			this.ctlSucceeding.RowHeaderBase = -1;
			this.ctlSucceeding.RowHeaderColumnIndex = -1;
			this.ctlSucceeding.RowHeaderRightAlign = false;
			this.ctlSucceeding.RowHeadersVisible = true;
			this.ctlSucceeding.RowHeaderWidth = 35;
			this.ctlSucceeding.Size = new System.Drawing.Size(488, 160);
			this.ctlSucceeding.TabIndex = 0;
			this.ctlSucceeding.DirtyRaised += new System.EventHandler(this.HandleDirty);
			this.ctlSucceeding.VisibleChanged += new System.EventHandler(this.ctlSucceeding_VisibleChanged);
			// 
			// panel8
			// 
			this.panel8.Location = new System.Drawing.Point(160, 8);
			this.panel8.Name = "panel8";
			this.panel8.Size = new System.Drawing.Size(8, 256);
			this.panel8.TabIndex = 3;
			// 
			// tpReviews
			// 
			this.tpReviews.AutoScroll = true;
			this.tpReviews.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.pnlNoPermissionReview,
																					this.lblNextReview,
																					this.dtpNextReview,
																					this.ctlReviews,
																					this.panel5});
			this.tpReviews.ImageIndex = 4;
			this.tpReviews.Location = new System.Drawing.Point(4, 80);
			this.tpReviews.Name = "tpReviews";
			this.tpReviews.Size = new System.Drawing.Size(677, 372);
			this.tpReviews.TabIndex = 8;
			this.tpReviews.Text = "Reviews";
			// 
			// pnlNoPermissionReview
			// 
			this.pnlNoPermissionReview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlNoPermissionReview.Controls.AddRange(new System.Windows.Forms.Control[] {
																								this.lblNoPermissionReview2});
			this.pnlNoPermissionReview.Enabled = false;
			this.pnlNoPermissionReview.Location = new System.Drawing.Point(88, 8);
			this.pnlNoPermissionReview.Name = "pnlNoPermissionReview";
			this.pnlNoPermissionReview.Size = new System.Drawing.Size(104, 21);
			this.pnlNoPermissionReview.TabIndex = 6;
			// 
			// lblNoPermissionReview2
			// 
			this.lblNoPermissionReview2.Enabled = false;
			this.lblNoPermissionReview2.Name = "lblNoPermissionReview2";
			this.lblNoPermissionReview2.Size = new System.Drawing.Size(104, 18);
			this.lblNoPermissionReview2.TabIndex = 6;
			this.lblNoPermissionReview2.Text = "Permission Denied";
			this.lblNoPermissionReview2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNextReview
			// 
			this.lblNextReview.Location = new System.Drawing.Point(8, 8);
			this.lblNextReview.Name = "lblNextReview";
			this.lblNextReview.Size = new System.Drawing.Size(79, 20);
			this.lblNextReview.TabIndex = 0;
			this.lblNextReview.Text = "Next Review";
			this.lblNextReview.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtpNextReview
			// 
			this.dtpNextReview.Checked = true;
			this.dtpNextReview.Date = new System.DateTime(2004, 6, 16, 13, 49, 8, 372);
			this.dtpNextReview.Location = new System.Drawing.Point(88, 8);
			this.dtpNextReview.MaxDate = new System.DateTime(9998, 12, 31, 0, 0, 0, 0);
			this.dtpNextReview.MinDate = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
			this.dtpNextReview.Name = "dtpNextReview";
			this.dtpNextReview.ShowCheckbox = true;
			this.dtpNextReview.Size = new System.Drawing.Size(95, 21);
			this.dtpNextReview.TabIndex = 1;
			this.dtpNextReview.ValueChanged += new System.EventHandler(this.HandleDirtyNextReview);
			// 
			// ctlReviews
			// 
			this.ctlReviews.AllowDelete = true;
			this.ctlReviews.AllowNew = true;
			this.ctlReviews.AllowSorting = false;
			this.ctlReviews.AlternatingBackColor = System.Drawing.Color.LemonChiffon;
			this.ctlReviews.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ctlReviews.Caption = "Review History";
			this.ctlReviews.ColumnHeadersVisible = true;
			this.ctlReviews.CurrentRow = null;
			this.ctlReviews.CurrentRowIndex = -1;
			this.ctlReviews.InterceptDeleteKey = null;
			this.ctlReviews.Location = new System.Drawing.Point(8, 32);
			this.ctlReviews.Name = "ctlReviews";
			this.ctlReviews.PermissionDenied = false;
			this.ctlReviews.ReadOnly = false;
			this.ctlReviews.RowHeaderBase = -1;
			this.ctlReviews.RowHeaderColumnIndex = -1;
			this.ctlReviews.RowHeaderRightAlign = false;
			this.ctlReviews.RowHeadersVisible = true;
			this.ctlReviews.RowHeaderWidth = 35;
			this.ctlReviews.Size = new System.Drawing.Size(664, 336);
			this.ctlReviews.TabIndex = 2;
			this.ctlReviews.DirtyRaised += new System.EventHandler(this.HandleDirty);
			this.ctlReviews.VisibleChanged += new System.EventHandler(this.ctlReviews_VisibleChanged);
			// 
			// panel5
			// 
			this.panel5.Location = new System.Drawing.Point(184, 8);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(8, 168);
			this.panel5.TabIndex = 4;
			// 
			// tpTests
			// 
			this.tpTests.AutoScroll = true;
			this.tpTests.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.ctlTraining,
																				  this.ctlTests,
																				  this.panel9});
			this.tpTests.ImageIndex = 2;
			this.tpTests.Location = new System.Drawing.Point(4, 80);
			this.tpTests.Name = "tpTests";
			this.tpTests.Size = new System.Drawing.Size(677, 372);
			this.tpTests.TabIndex = 15;
			this.tpTests.Text = "Tests & Training";
			// 
			// ctlTraining
			// 
			this.ctlTraining.AllowDelete = true;
			this.ctlTraining.AllowNew = true;
			this.ctlTraining.AllowSorting = false;
			this.ctlTraining.AlternatingBackColor = System.Drawing.Color.OldLace;
			this.ctlTraining.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.ctlTraining.Caption = "Training History";
			this.ctlTraining.ColumnHeadersVisible = true;
			this.ctlTraining.CurrentRow = null;
			this.ctlTraining.CurrentRowIndex = -1;
			this.ctlTraining.InterceptDeleteKey = null;
			this.ctlTraining.Location = new System.Drawing.Point(8, 184);
			this.ctlTraining.Name = "ctlTraining";
			this.ctlTraining.PermissionDenied = false;
			this.ctlTraining.ReadOnly = false;
			this.ctlTraining.RowHeaderBase = -1;
			this.ctlTraining.RowHeaderColumnIndex = -1;
			this.ctlTraining.RowHeaderRightAlign = false;
			this.ctlTraining.RowHeadersVisible = true;
			this.ctlTraining.RowHeaderWidth = 35;
			this.ctlTraining.Size = new System.Drawing.Size(664, 184);
			this.ctlTraining.TabIndex = 1;
			this.ctlTraining.DirtyRaised += new System.EventHandler(this.HandleDirty);
			this.ctlTraining.VisibleChanged += new System.EventHandler(this.ctlTraining_VisibleChanged);
			// 
			// ctlTests
			// 
			this.ctlTests.AllowDelete = true;
			this.ctlTests.AllowNew = true;
			this.ctlTests.AllowSorting = false;
			this.ctlTests.AlternatingBackColor = System.Drawing.Color.Honeydew;
			this.ctlTests.Caption = "Test Results";
			this.ctlTests.ColumnHeadersVisible = true;
			this.ctlTests.CurrentRow = null;
			this.ctlTests.CurrentRowIndex = -1;
			this.ctlTests.InterceptDeleteKey = null;
			this.ctlTests.Location = new System.Drawing.Point(8, 8);
			this.ctlTests.Name = "ctlTests";
			this.ctlTests.PermissionDenied = false;
			this.ctlTests.ReadOnly = false;
			this.ctlTests.RowHeaderBase = -1;
			this.ctlTests.RowHeaderColumnIndex = -1;
			this.ctlTests.RowHeaderRightAlign = false;
			this.ctlTests.RowHeadersVisible = true;
			this.ctlTests.RowHeaderWidth = 35;
			this.ctlTests.Size = new System.Drawing.Size(664, 160);
			this.ctlTests.TabIndex = 0;
			this.ctlTests.DirtyRaised += new System.EventHandler(this.HandleDirty);
			this.ctlTests.VisibleChanged += new System.EventHandler(this.ctlTests_VisibleChanged);
			// 
			// panel9
			// 
			this.panel9.Location = new System.Drawing.Point(160, 16);
			this.panel9.Name = "panel9";
			this.panel9.Size = new System.Drawing.Size(8, 256);
			this.panel9.TabIndex = 3;
			// 
			// tpEducation
			// 
			this.tpEducation.AutoScroll = true;
			this.tpEducation.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.ctlContinuing,
																					  this.ctlCertifications,
																					  this.ctlEducation,
																					  this.panel7});
			this.tpEducation.ImageIndex = 9;
			this.tpEducation.Location = new System.Drawing.Point(4, 80);
			this.tpEducation.Name = "tpEducation";
			this.tpEducation.Size = new System.Drawing.Size(677, 372);
			this.tpEducation.TabIndex = 10;
			this.tpEducation.Text = "Degrees, Certifications & Continuing Ed";
			// 
			// ctlContinuing
			// 
			this.ctlContinuing.AllowDelete = true;
			this.ctlContinuing.AllowNew = true;
			this.ctlContinuing.AllowSorting = false;
			this.ctlContinuing.AlternatingBackColor = System.Drawing.Color.BlanchedAlmond;
			this.ctlContinuing.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ctlContinuing.Caption = "Continuing Education";
			this.ctlContinuing.ColumnHeadersVisible = true;
			this.ctlContinuing.CurrentRow = null;
			this.ctlContinuing.CurrentRowIndex = -1;
			this.ctlContinuing.InterceptDeleteKey = null;
			this.ctlContinuing.Location = new System.Drawing.Point(8, 272);
			this.ctlContinuing.Name = "ctlContinuing";
			this.ctlContinuing.PermissionDenied = false;
			this.ctlContinuing.ReadOnly = false;
			this.ctlContinuing.RowHeaderBase = -1;
			this.ctlContinuing.RowHeaderColumnIndex = -1;
			this.ctlContinuing.RowHeaderRightAlign = false;
			this.ctlContinuing.RowHeadersVisible = true;
			this.ctlContinuing.RowHeaderWidth = 35;
			this.ctlContinuing.Size = new System.Drawing.Size(664, 96);
			this.ctlContinuing.TabIndex = 5;
			this.ctlContinuing.DirtyRaised += new System.EventHandler(this.HandleDirty);
			this.ctlContinuing.VisibleChanged += new System.EventHandler(this.ctlContinuing_VisibleChanged);
			// 
			// ctlCertifications
			// 
			this.ctlCertifications.AllowDelete = true;
			this.ctlCertifications.AllowNew = true;
			this.ctlCertifications.AllowSorting = false;
			this.ctlCertifications.AlternatingBackColor = System.Drawing.Color.LavenderBlush;
			this.ctlCertifications.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ctlCertifications.Caption = "Certifications";
			this.ctlCertifications.ColumnHeadersVisible = true;
			this.ctlCertifications.CurrentRow = null;
			this.ctlCertifications.CurrentRowIndex = -1;
			this.ctlCertifications.InterceptDeleteKey = null;
			this.ctlCertifications.Location = new System.Drawing.Point(8, 136);
			this.ctlCertifications.Name = "ctlCertifications";
			this.ctlCertifications.PermissionDenied = false;
			this.ctlCertifications.ReadOnly = false;
			this.ctlCertifications.RowHeaderBase = -1;
			this.ctlCertifications.RowHeaderColumnIndex = -1;
			this.ctlCertifications.RowHeaderRightAlign = false;
			this.ctlCertifications.RowHeadersVisible = true;
			this.ctlCertifications.RowHeaderWidth = 35;
			this.ctlCertifications.Size = new System.Drawing.Size(664, 128);
			this.ctlCertifications.TabIndex = 1;
			this.ctlCertifications.DirtyRaised += new System.EventHandler(this.HandleDirty);
			this.ctlCertifications.VisibleChanged += new System.EventHandler(this.ctlCertifications_VisibleChanged);
			// 
			// ctlEducation
			// 
			this.ctlEducation.AllowDelete = true;
			this.ctlEducation.AllowNew = true;
			this.ctlEducation.AllowSorting = false;
			this.ctlEducation.AlternatingBackColor = System.Drawing.Color.BlanchedAlmond;
			this.ctlEducation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ctlEducation.Caption = "University Degrees";
			this.ctlEducation.ColumnHeadersVisible = true;
			this.ctlEducation.CurrentRow = null;
			this.ctlEducation.CurrentRowIndex = -1;
			this.ctlEducation.InterceptDeleteKey = null;
			this.ctlEducation.Location = new System.Drawing.Point(8, 8);
			this.ctlEducation.Name = "ctlEducation";
			this.ctlEducation.PermissionDenied = false;
			this.ctlEducation.ReadOnly = false;
			this.ctlEducation.RowHeaderBase = -1;
			this.ctlEducation.RowHeaderColumnIndex = -1;
			this.ctlEducation.RowHeaderRightAlign = false;
			this.ctlEducation.RowHeadersVisible = true;
			this.ctlEducation.RowHeaderWidth = 35;
			this.ctlEducation.Size = new System.Drawing.Size(664, 120);
			this.ctlEducation.TabIndex = 0;
			this.ctlEducation.DirtyRaised += new System.EventHandler(this.HandleDirty);
			this.ctlEducation.VisibleChanged += new System.EventHandler(this.ctlEducation_VisibleChanged);
			// 
			// panel7
			// 
			this.panel7.Location = new System.Drawing.Point(192, 24);
			this.panel7.Name = "panel7";
			this.panel7.Size = new System.Drawing.Size(8, 336);
			this.panel7.TabIndex = 4;
			// 
			// tpEquipment
			// 
			this.tpEquipment.AutoScroll = true;
			this.tpEquipment.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.btnPrintCheckedOutEquipment,
																					  this.ctlEquipmentOut,
																					  this.lblCheckedOutEquipment,
																					  this.ctlEquipment,
																					  this.panel14});
			this.tpEquipment.ImageIndex = 14;
			this.tpEquipment.Location = new System.Drawing.Point(4, 80);
			this.tpEquipment.Name = "tpEquipment";
			this.tpEquipment.Size = new System.Drawing.Size(677, 372);
			this.tpEquipment.TabIndex = 17;
			this.tpEquipment.Text = "Equipment";
			// 
			// btnPrintCheckedOutEquipment
			// 
			this.btnPrintCheckedOutEquipment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrintCheckedOutEquipment.Location = new System.Drawing.Point(576, 128);
			this.btnPrintCheckedOutEquipment.Name = "btnPrintCheckedOutEquipment";
			this.btnPrintCheckedOutEquipment.Size = new System.Drawing.Size(96, 24);
			this.btnPrintCheckedOutEquipment.TabIndex = 101;
			this.btnPrintCheckedOutEquipment.Text = "&Print...";
			this.btnPrintCheckedOutEquipment.Click += new System.EventHandler(this.btnPrintCheckedOutEquipment_Click);
			// 
			// ctlEquipmentOut
			// 
			this.ctlEquipmentOut.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ctlEquipmentOut.Location = new System.Drawing.Point(8, 168);
			this.ctlEquipmentOut.Name = "ctlEquipmentOut";
			this.ctlEquipmentOut.SelectedIndex = -1;
			this.ctlEquipmentOut.Size = new System.Drawing.Size(664, 202);
			this.ctlEquipmentOut.TabIndex = 102;
			this.ctlEquipmentOut.VisibleChanged += new System.EventHandler(this.ctlEquipmentOut_VisibleChanged);
			// 
			// lblCheckedOutEquipment
			// 
			this.lblCheckedOutEquipment.Location = new System.Drawing.Point(8, 8);
			this.lblCheckedOutEquipment.Name = "lblCheckedOutEquipment";
			this.lblCheckedOutEquipment.Size = new System.Drawing.Size(225, 16);
			this.lblCheckedOutEquipment.TabIndex = 1;
			this.lblCheckedOutEquipment.Text = "Checked Out Equipment";
			// 
			// ctlEquipment
			// 
			this.ctlEquipment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ctlEquipment.Location = new System.Drawing.Point(8, 24);
			this.ctlEquipment.Name = "ctlEquipment";
			this.ctlEquipment.SelectedIndex = -1;
			this.ctlEquipment.Size = new System.Drawing.Size(664, 129);
			this.ctlEquipment.TabIndex = 100;
			this.ctlEquipment.VisibleChanged += new System.EventHandler(this.ctlEquipment_VisibleChanged);
			// 
			// panel14
			// 
			this.panel14.Location = new System.Drawing.Point(312, 8);
			this.panel14.Name = "panel14";
			this.panel14.Size = new System.Drawing.Size(8, 360);
			this.panel14.TabIndex = 3;
			// 
			// tpSecurity
			// 
			this.tpSecurity.AutoScroll = true;
			this.tpSecurity.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.ctlSecurityAccount1});
			this.tpSecurity.ImageIndex = 5;
			this.tpSecurity.Location = new System.Drawing.Point(4, 80);
			this.tpSecurity.Name = "tpSecurity";
			this.tpSecurity.Size = new System.Drawing.Size(677, 372);
			this.tpSecurity.TabIndex = 22;
			this.tpSecurity.Text = "Security";
			// 
			// ctlSecurityAccount1
			// 
			this.ctlSecurityAccount1.Account = "";
			this.ctlSecurityAccount1.Location = new System.Drawing.Point(8, 8);
			this.ctlSecurityAccount1.Name = "ctlSecurityAccount1";
			this.ctlSecurityAccount1.Size = new System.Drawing.Size(496, 184);
			this.ctlSecurityAccount1.TabIndex = 68;
			this.ctlSecurityAccount1.DirtyRaised += new System.EventHandler(this.HandleDirty);
			// 
			// tpApplicant
			// 
			this.tpApplicant.AutoScroll = true;
			this.tpApplicant.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.ctlApplication1,
																					  this.ctlApplicationDates1,
																					  this.panel6});
			this.tpApplicant.ImageIndex = 10;
			this.tpApplicant.Location = new System.Drawing.Point(4, 80);
			this.tpApplicant.Name = "tpApplicant";
			this.tpApplicant.Size = new System.Drawing.Size(677, 372);
			this.tpApplicant.TabIndex = 19;
			this.tpApplicant.Text = "Applicant Info";
			// 
			// ctlApplication1
			// 
			this.ctlApplication1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ctlApplication1.Applied = new System.DateTime(2003, 12, 9, 0, 0, 0, 0);
			this.ctlApplication1.CurrentEmployer = "";
			this.ctlApplication1.CurrentJobTitle = "";
			this.ctlApplication1.Location = new System.Drawing.Point(8, 8);
			this.ctlApplication1.Name = "ctlApplication1";
			this.ctlApplication1.PayExpectationMaximum = new System.Decimal(new int[] {
																						  0,
																						  0,
																						  0,
																						  0});
			this.ctlApplication1.PayExpectationMinimum = new System.Decimal(new int[] {
																						  0,
																						  0,
																						  0,
																						  0});
			this.ctlApplication1.PeriodID = 0;
			this.ctlApplication1.Size = new System.Drawing.Size(640, 210);
			this.ctlApplication1.TabIndex = 0;
			this.ctlApplication1.WillRelocate = false;
			// 
			// ctlApplicationDates1
			// 
			this.ctlApplicationDates1.AcceptedOffer = new System.DateTime(2003, 12, 9, 0, 0, 0, 0);
			this.ctlApplicationDates1.AcceptedOfferIsNull = false;
			this.ctlApplicationDates1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ctlApplicationDates1.Location = new System.Drawing.Point(8, 226);
			this.ctlApplicationDates1.Name = "ctlApplicationDates1";
			this.ctlApplicationDates1.NextInterview = new System.DateTime(2003, 12, 9, 0, 0, 0, 0);
			this.ctlApplicationDates1.NextInterviewIsNull = false;
			this.ctlApplicationDates1.PhoneInterview = new System.DateTime(2003, 12, 9, 0, 0, 0, 0);
			this.ctlApplicationDates1.PhoneInterviewIsNull = false;
			this.ctlApplicationDates1.RejectedApplicant = new System.DateTime(2003, 12, 9, 0, 0, 0, 0);
			this.ctlApplicationDates1.RejectedApplicantIsNull = false;
			this.ctlApplicationDates1.RejectedOffer = new System.DateTime(2003, 12, 9, 0, 0, 0, 0);
			this.ctlApplicationDates1.RejectedOfferIsNull = false;
			this.ctlApplicationDates1.ResponseDue = new System.DateTime(2003, 12, 9, 0, 0, 0, 0);
			this.ctlApplicationDates1.ResponseDueIsNull = false;
			this.ctlApplicationDates1.ScheduleFollowUp = new System.DateTime(2003, 12, 9, 0, 0, 0, 0);
			this.ctlApplicationDates1.ScheduleFollowUpIsNull = false;
			this.ctlApplicationDates1.SentOffer = new System.DateTime(2003, 12, 9, 0, 0, 0, 0);
			this.ctlApplicationDates1.SentOfferIsNull = false;
			this.ctlApplicationDates1.Size = new System.Drawing.Size(434, 144);
			this.ctlApplicationDates1.Start = new System.DateTime(2003, 12, 9, 0, 0, 0, 0);
			this.ctlApplicationDates1.StartIsNull = false;
			this.ctlApplicationDates1.TabIndex = 1;
			this.ctlApplicationDates1.DirtyRaised += new System.EventHandler(this.HandleDirty);
			// 
			// panel6
			// 
			this.panel6.Location = new System.Drawing.Point(520, 104);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(8, 256);
			this.panel6.TabIndex = 18;
			// 
			// tpPreemployment
			// 
			this.tpPreemployment.AutoScroll = true;
			this.tpPreemployment.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.btnPrintExitChecklists,
																						  this.ctlExitChecklist,
																						  this.panel10});
			this.tpPreemployment.ImageIndex = 3;
			this.tpPreemployment.Location = new System.Drawing.Point(4, 80);
			this.tpPreemployment.Name = "tpPreemployment";
			this.tpPreemployment.Size = new System.Drawing.Size(677, 372);
			this.tpPreemployment.TabIndex = 18;
			this.tpPreemployment.Text = "Exit Checklists";
			// 
			// btnPrintExitChecklists
			// 
			this.btnPrintExitChecklists.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnPrintExitChecklists.Location = new System.Drawing.Point(464, 344);
			this.btnPrintExitChecklists.Name = "btnPrintExitChecklists";
			this.btnPrintExitChecklists.Size = new System.Drawing.Size(96, 24);
			this.btnPrintExitChecklists.TabIndex = 5;
			this.btnPrintExitChecklists.Text = "&Print...";
			this.btnPrintExitChecklists.Click += new System.EventHandler(this.btnPrintExitChecklists_Click);
			// 
			// ctlExitChecklist
			// 
			this.ctlExitChecklist.AllowDelete = true;
			this.ctlExitChecklist.AllowNew = true;
			this.ctlExitChecklist.AllowSorting = false;
			this.ctlExitChecklist.AlternatingBackColor = System.Drawing.Color.AliceBlue;
			this.ctlExitChecklist.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left)));
			this.ctlExitChecklist.Caption = "";
			this.ctlExitChecklist.ColumnHeadersVisible = true;
			this.ctlExitChecklist.CurrentRow = null;
			this.ctlExitChecklist.CurrentRowIndex = -1;
			this.ctlExitChecklist.InterceptDeleteKey = null;
			this.ctlExitChecklist.Location = new System.Drawing.Point(8, 8);
			this.ctlExitChecklist.Name = "ctlExitChecklist";
			this.ctlExitChecklist.PermissionDenied = false;
			this.ctlExitChecklist.ReadOnly = false;
			this.ctlExitChecklist.RowHeaderBase = -1;
			this.ctlExitChecklist.RowHeaderColumnIndex = -1;
			this.ctlExitChecklist.RowHeaderRightAlign = false;
			this.ctlExitChecklist.RowHeadersVisible = true;
			this.ctlExitChecklist.RowHeaderWidth = 35;
			this.ctlExitChecklist.Size = new System.Drawing.Size(552, 362);
			this.ctlExitChecklist.TabIndex = 0;
			this.ctlExitChecklist.DirtyRaised += new System.EventHandler(this.HandleDirty);
			this.ctlExitChecklist.VisibleChanged += new System.EventHandler(this.ctlExitChecklist_VisibleChanged);
			// 
			// panel10
			// 
			this.panel10.Location = new System.Drawing.Point(160, 16);
			this.panel10.Name = "panel10";
			this.panel10.Size = new System.Drawing.Size(8, 152);
			this.panel10.TabIndex = 6;
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Red;
			// 
			// panel12
			// 
			this.panel12.Location = new System.Drawing.Point(392, 8);
			this.panel12.Name = "panel12";
			this.panel12.Size = new System.Drawing.Size(8, 256);
			this.panel12.TabIndex = 9;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(8, 8);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(163, 16);
			this.label13.TabIndex = 6;
			this.label13.Text = "Employment History";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(500, 476);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(132, 31);
			this.label1.TabIndex = 28;
			this.label1.Text = "&Gender";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ctlImportantContact1
			// 
			this.ctlImportantContact1.Extension = "";
			this.ctlImportantContact1.Location = new System.Drawing.Point(288, 8);
			this.ctlImportantContact1.Name = "ctlImportantContact1";
			this.ctlImportantContact1.Size = new System.Drawing.Size(352, 69);
			this.ctlImportantContact1.TabIndex = 1;
			this.ctlImportantContact1.WorkEmail = "";
			this.ctlImportantContact1.WorkPhone = "";
			this.ctlImportantContact1.WorkPhoneNote = "";
			this.ctlImportantContact1.DirtyRaised += new System.EventHandler(this.HandleDirty);
			// 
			// pnlApplicantStage
			// 
			this.pnlApplicantStage.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.ctlSelectApplicantStage1,
																							this.label9});
			this.pnlApplicantStage.Location = new System.Drawing.Point(272, 136);
			this.pnlApplicantStage.Name = "pnlApplicantStage";
			this.pnlApplicantStage.Size = new System.Drawing.Size(264, 23);
			this.pnlApplicantStage.TabIndex = 4;
			this.pnlApplicantStage.Visible = false;
			// 
			// ctlSelectApplicantStage1
			// 
			this.ctlSelectApplicantStage1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ctlSelectApplicantStage1.Location = new System.Drawing.Point(88, 0);
			this.ctlSelectApplicantStage1.Name = "ctlSelectApplicantStage1";
			this.ctlSelectApplicantStage1.SelectedIndex = -1;
			this.ctlSelectApplicantStage1.SelectedInt = 0;
			this.ctlSelectApplicantStage1.SelectedValue = null;
			this.ctlSelectApplicantStage1.Size = new System.Drawing.Size(176, 21);
			this.ctlSelectApplicantStage1.TabIndex = 3;
			// 
			// label9
			// 
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(88, 21);
			this.label9.TabIndex = 4;
			this.label9.Text = "&Applicant Stage";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ctlEmploymentStatus1
			// 
			this.ctlEmploymentStatus1.Location = new System.Drawing.Point(320, 104);
			this.ctlEmploymentStatus1.Name = "ctlEmploymentStatus1";
			this.ctlEmploymentStatus1.Size = new System.Drawing.Size(320, 56);
			this.ctlEmploymentStatus1.TabIndex = 7;
			this.ctlEmploymentStatus1.ClickedFire += new System.EventHandler(this.ctlEmploymentStatus1_ClickedFire);
			this.ctlEmploymentStatus1.ClickedHire += new System.EventHandler(this.ctlEmploymentStatus1_ClickedHire);
			this.ctlEmploymentStatus1.ClickedPromote += new System.EventHandler(this.ctlEmploymentStatus1_ClickedPromote);
			// 
			// ctlSeniority1
			// 
			this.ctlSeniority1.Location = new System.Drawing.Point(272, 80);
			this.ctlSeniority1.Name = "ctlSeniority1";
			this.ctlSeniority1.SeniorityBegins = new System.DateTime(2003, 12, 9, 0, 0, 0, 0);
			this.ctlSeniority1.Size = new System.Drawing.Size(196, 21);
			this.ctlSeniority1.TabIndex = 5;
			this.ctlSeniority1.DirtyRaised += new System.EventHandler(this.HandleDirty);
			// 
			// panel15
			// 
			this.panel15.Location = new System.Drawing.Point(616, 80);
			this.panel15.Name = "panel15";
			this.panel15.Size = new System.Drawing.Size(8, 400);
			this.panel15.TabIndex = 70;
			// 
			// btnFolder
			// 
			this.btnFolder.Location = new System.Drawing.Point(544, 40);
			this.btnFolder.Name = "btnFolder";
			this.btnFolder.Size = new System.Drawing.Size(96, 24);
			this.btnFolder.TabIndex = 2;
			this.btnFolder.Text = "&Folder...";
			this.btnFolder.Click += new System.EventHandler(this.btnFolder_Click);
			// 
			// btnRefresh
			// 
			this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnRefresh.Location = new System.Drawing.Point(280, 632);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(96, 24);
			this.btnRefresh.TabIndex = 10;
			this.btnRefresh.Text = "Re&fresh";
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.Location = new System.Drawing.Point(384, 632);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(96, 24);
			this.btnDelete.TabIndex = 11;
			this.btnDelete.Text = "&Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(592, 632);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(96, 24);
			this.btnClose.TabIndex = 13;
			this.btnClose.Text = "&Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnSave
			// 
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnSave.Enabled = false;
			this.btnSave.Location = new System.Drawing.Point(488, 632);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(96, 24);
			this.btnSave.TabIndex = 12;
			this.btnSave.Text = "&Apply";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// chkActiveEmployee
			// 
			this.chkActiveEmployee.Location = new System.Drawing.Point(472, 80);
			this.chkActiveEmployee.Name = "chkActiveEmployee";
			this.chkActiveEmployee.Size = new System.Drawing.Size(128, 24);
			this.chkActiveEmployee.TabIndex = 6;
			this.chkActiveEmployee.Text = "Active";
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnHelp.Location = new System.Drawing.Point(176, 632);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(96, 24);
			this.btnHelp.TabIndex = 9;
			this.btnHelp.Text = "&Help...";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(544, 72);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(96, 24);
			this.button1.TabIndex = 3;
			this.button1.Text = "&Tasks...";
			this.button1.Click += new System.EventHandler(this.btnTasks_Click);
			// 
			// picCopyFolder
			// 
			this.picCopyFolder.Image = ((System.Drawing.Bitmap)(resources.GetObject("picCopyFolder.Image")));
			this.picCopyFolder.Location = new System.Drawing.Point(644, 44);
			this.picCopyFolder.Name = "picCopyFolder";
			this.picCopyFolder.Size = new System.Drawing.Size(16, 16);
			this.picCopyFolder.TabIndex = 71;
			this.picCopyFolder.TabStop = false;
			this.picCopyFolder.Click += new System.EventHandler(this.picCopyFolder_Click);
			// 
			// frmPerson
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(696, 661);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.picCopyFolder,
																		  this.button1,
																		  this.btnHelp,
																		  this.chkActiveEmployee,
																		  this.btnFolder,
																		  this.btnRefresh,
																		  this.btnDelete,
																		  this.btnClose,
																		  this.btnSave,
																		  this.ctlSeniority1,
																		  this.ctlEmploymentStatus1,
																		  this.pnlApplicantStage,
																		  this.tabControl1,
																		  this.ctlName1,
																		  this.ctlImportantContact1,
																		  this.panel15});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "frmPerson";
			this.Text = "Person";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmPerson_Closing);
			this.tabControl1.ResumeLayout(false);
			this.tpGeneral.ResumeLayout(false);
			this.tpCareer.ResumeLayout(false);
			this.pnlPositions.ResumeLayout(false);
			this.tpPersonal.ResumeLayout(false);
			this.tpLeave.ResumeLayout(false);
			this.tpBenefits.ResumeLayout(false);
			this.tpCobra.ResumeLayout(false);
			this.tpTimecards.ResumeLayout(false);
			this.tpPersonalContact.ResumeLayout(false);
			this.tpCommunication.ResumeLayout(false);
			this.tpOther.ResumeLayout(false);
			this.tpEmployers.ResumeLayout(false);
			this.tpExperience.ResumeLayout(false);
			this.tpSuccessors.ResumeLayout(false);
			this.tpReviews.ResumeLayout(false);
			this.pnlNoPermissionReview.ResumeLayout(false);
			this.tpTests.ResumeLayout(false);
			this.tpEducation.ResumeLayout(false);
			this.tpEquipment.ResumeLayout(false);
			this.tpSecurity.ResumeLayout(false);
			this.tpApplicant.ResumeLayout(false);
			this.tpPreemployment.ResumeLayout(false);
			this.pnlApplicantStage.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
