/*
 * Shows employees in a tree whose grouping (department, location, manager, or a flat list by name)
 * comes from the view combo box. Double-clicks and context-menu picks are turned into calls on the
 * injected delegates and collaborators. Init must run before any requery, because it stores the
 * shared connection and subscribes to the department and location syncs. Requery rebuilds the
 * whole tree and the person-ID-to-node table together. Deletes go through a permission check and
 * confirmation, then remove the node in place, or set Dirty if the control is hidden.
 */
namespace InstantHR
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data.SqlClient;
	using System.Security.Principal;
	using ApexBaseClasses;
	using ApexBaseCtls;
	using ApexBOs;
	using ApexHRClasses;

	/// <summary>
	/// Every tree node's Tag holds a NullableID. Person nodes carry the person's key. Department
	/// and location folders carry an empty ID. Manager folders carry the manager's key, so menu
	/// commands on a manager folder act on that manager.
	/// </summary>
	public class ctlPeopleExplorer : System.Windows.Forms.UserControl,
	IPeopleExplorer
	{
		private ctlSelectPersonView ctlSelectPersonView1;
		private System.Windows.Forms.PictureBox picRefresh;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.TreeView tvNav;

		//The order must match the order in StandardTVImages
		private enum TVImagesEnum
		{
			ClosedFolder=0,
			OpenFolder=1,
			ClosedPeopleFolder=2,
			OpenPeopleFolder=3,
			Person=4
		}		

		private System.Windows.Forms.PictureBox picX;
		private System.Windows.Forms.ImageList imageList2;

		//The order in here must match that in imageList2
		private enum IconImagesEnum
		{
			Refresh=0,
			RefreshRaised=1,
			X=2,
			XRaised=3
		}
		private System.Data.SqlClient.SqlConnection m_oConnection;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Maps a person key to that person's TreeNode so a deleted person's node can be found
		/// without walking the tree. It is cleared and refilled on every requery, so it only holds
		/// nodes that are currently in the tree.
		/// </summary>
		private Hashtable m_oPersonNodeHash = new Hashtable();
		/// <summary>
		/// True from Init until the first successful Requery. It is set true again when a delete
		/// happens while the control is hidden and the tree was left unchanged.
		/// </summary>
		public bool Dirty;
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// Called with a person ID and the tab to show whenever the user opens an employee from the
		/// tree or menu.
		/// </summary>
		private IntPersonTabDelegate m_fnOpenPerson;
		private VoidDelegate m_fnHide;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private CompanySettings m_oCompanySettings;
		private UserSettings m_oUserSettings;
		private RequerySync m_oDepartmentSync;
		private RequerySync m_oLocationSync;

		private System.Windows.Forms.MenuItem mnuOpen;
		private System.Windows.Forms.MenuItem mnuDelete;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem mnuPersonalInfo;
		private System.Windows.Forms.MenuItem mnuImmigration;
		private System.Windows.Forms.MenuItem mnuCareer;
		private System.Windows.Forms.MenuItem mnuOrganization;
		private System.Windows.Forms.MenuItem mnuCOBRA;
		private System.Windows.Forms.MenuItem mnuTimecards;
		private System.Windows.Forms.MenuItem mnuEquipment;
		private System.Windows.Forms.MenuItem mnuCommunications;
		private System.Windows.Forms.MenuItem mnuReviews;
		private System.Windows.Forms.MenuItem mnuPreviousEmployers;
		private System.Windows.Forms.MenuItem mnuDegrees;
		private System.Windows.Forms.MenuItem mnuSuccession;
		private System.Windows.Forms.MenuItem mnuTests;
		private System.Windows.Forms.MenuItem mnuSecurity;
		private System.Windows.Forms.MenuItem mnuEmergencyContacts;
		private System.Windows.Forms.MenuItem mnuSkills;
		private System.Windows.Forms.MenuItem mnuExit;
		private System.Windows.Forms.MenuItem mnuOther;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem mnuOpenFolder;
		private System.Windows.Forms.MenuItem mnuEmployeeCopyFolder;
		private System.Windows.Forms.MenuItem mnuTerminate;
		private System.Windows.Forms.MenuItem mnuPromote;
		private frmPeopleGrid m_oPeopleGrid;

		/// <summary>
		/// The designer leaves both picture boxes without an image, so the normal non-raised icons
		/// are set here.
		/// </summary>
		public ctlPeopleExplorer()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			picRefresh.Image = imageList2.Images[(int)IconImagesEnum.Refresh];
			picX.Image = imageList2.Images[(int)IconImagesEnum.X];
		}


		/// <summary>
		/// Initializes this form
		/// </summary>
		/// <param name="connection">Connection that the controls uses
		///  to talk with the database</param>
		/// <param name="fnOpenPerson">Delegate invoked to open a particular
		///  person when the user selects that person.</param>
		/// <param name="fnHide">Delegate invoked to hide this control</param>
		/// <param name="departmentSync">We subscribe to this sync to requery
		///  our data should the departments change and we're in departmental
		///  view.</param>
		/// <param name="locationSync">We subscribe to this sync to requery
		///  our data should the locations change and we're in location
		///  view.</param>
		/// <param name="companySettings">Provides method for
		///  copyd folder path to clipboard.</param>
		/// <param name="userSettings">User settings necessary
		///  for m_oCompanySettings.CopyPathToClipboard()</param>
		/// <param name="gridForm">Used to access delete and promote methods</param>
		public void Init(System.Data.SqlClient.SqlConnection connection,IntPersonTabDelegate fnOpenPerson,VoidDelegate fnHide,RequerySync departmentSync,RequerySync locationSync, CompanySettings companySettings, UserSettings userSettings, frmPeopleGrid gridForm)
		{
			m_oPeopleGrid = gridForm;
			m_fnHide = fnHide;
			m_fnOpenPerson = fnOpenPerson;
			m_oDepartmentSync = departmentSync;
			m_oLocationSync = locationSync;
			m_oCompanySettings = companySettings;
			m_oUserSettings = userSettings;

			m_oConnection = connection;

			// Marks the tree as stale, because nothing has been loaded yet; the first Requery
			// clears the flag.
			Dirty = true;

			// Each sync refreshes the tree only when the matching view is showing. For example, a
			// department change while the user is in location view is ignored.
			m_oDepartmentSync.Subscribe(
				new VoidDelegate(RequeryIfDepartmentView));
			m_oLocationSync.Subscribe(
				new VoidDelegate(RequeryIfLocationView));
		}

		public void RequeryIfDepartmentView()
		{
			if (View==PeopleViewEnum.ByDept)
			{
				Requery();
			}
		}

		public void RequeryIfLocationView()
		{
			if (View==PeopleViewEnum.ByLocation)
			{
				Requery();
			}
		}

		/// <summary>
		/// Owns the shared connection for the duration of the rebuild and closes it even if a query
		/// throws. The connection must be closed on entry, or Open fails.
		/// </summary>
		public void Requery()
		{
			m_oConnection.Open();

			try
			{
				Requery(m_oConnection);
			}
			finally
			{
				m_oConnection.Close();
			}
		}

		/// <summary>
		/// Every parameter except the connection is ignored; any single-person change triggers a
		/// full rebuild on the caller's already-open connection.
		/// </summary>
		public void Update(SqlConnection openConnection,
			int ipersonID,
			string listAs,
			int departmentID,
			int locationID)
		{
			Requery(openConnection);
		}

		/// <summary>
		/// Expects an open connection and leaves it open. The selected node's ID is captured before
		/// the tree is cleared so the same person can be scrolled into view after the rebuild.
		/// </summary>
		public void Requery(System.Data.SqlClient.SqlConnection connection)
		{
			NullableID oSelectedPersonID = new ApexBaseClasses.NullableID();
			TreeNode oSelectedNode = tvNav.SelectedNode;
			
			if (oSelectedNode!=null)
			{				
				((NullableID)oSelectedNode.Tag).CopyTo(oSelectedPersonID);
			}

			//Clear out our list of nodes
			m_oPersonNodeHash.Clear();
			//Clear out our tree
			tvNav.Nodes.Clear();

			// The grouped views add one folder per department, location or manager, with that
			// group's employees under it. The name views put every employee at the root, and the
			// second argument picks last-first (true) or first-last (false) ordering.
			switch (View)
			{
				case PeopleViewEnum.ByDept:
				{
					ListItem[] oDepartments = Departments.ListAsListItems(connection,true);
					foreach (ListItem oDepartment in oDepartments)
					{
						TreeNode oDepartmentNode = CreateNode(oDepartment.Text,TVImagesEnum.ClosedFolder,TVImagesEnum.OpenFolder,new NullableID());
						tvNav.Nodes.Add(oDepartmentNode);
						this.AddNodes(Employees.ListInDepartment(connection,oDepartment.Key,true),oDepartmentNode,oSelectedPersonID);
					}	
				}
					break;
				case PeopleViewEnum.ByLocation:
				{
					ListItem[] oLocations = Locations.ListAsListItems(connection,true);
					foreach (ListItem oLocation in oLocations)
					{
						TreeNode oLocationNode = CreateNode(oLocation.Text,TVImagesEnum.ClosedFolder,TVImagesEnum.OpenFolder,new NullableID());
						tvNav.Nodes.Add(oLocationNode);
						this.AddNodes(Employees.ListAtLocation(connection,oLocation.Key,true),oLocationNode,oSelectedPersonID);
					}	
				}
					break;
                case PeopleViewEnum.ByNameLastFirst:
				{
                    this.AddNodes(ApexBOs.Employees.List(connection, true), tvNav.Nodes, oSelectedPersonID);
				}
					break;
                case PeopleViewEnum.ByNameFirstLast:
				{
                    this.AddNodes(ApexBOs.Employees.List(connection, false), tvNav.Nodes, oSelectedPersonID);
				}
					break;
				// Manager folders are built with the manager's own key but are not added to the
				// node table. A delete of a manager therefore removes only their person node under
				// another manager, not the folder.
				case PeopleViewEnum.ByManager:
					ListItem[] oManagers = Employees.ListManagers(connection);
					foreach (ListItem oManager in oManagers)
					{
						TreeNode oManagerNode = CreateNode(oManager.Text,TVImagesEnum.ClosedFolder,TVImagesEnum.OpenFolder,new NullableID(oManager.Key));
						tvNav.Nodes.Add(oManagerNode);

						AddNodes(Employees.ListInManager(connection,oManager.Key,true),oManagerNode,oSelectedPersonID);
					}
					break;
				default:
					// The tree and node table are already cleared at this point, so an unknown
					// view leaves an empty tree and Dirty unchanged.
					throw new ApplicationException("Unhandled view: " + View.ToString());
			}

			Dirty = false;
		}

		/// <summary>
		/// Deletes the person once the user confirms and has delete permission; says whether it did.
		/// </summary>
		public bool DeleteAndRefresh(int personID)
		{	
			m_oConnection.Open();
			string tFullName;

			ReadWriteCreateDeleteEnum oPermissions;

			try
			{
				tFullName = People.GetFullNameFromPersonID(m_oConnection,personID);
				oPermissions = Permissions.GetPermissionOnObjectForCurrentUser(m_oConnection,PermissionObjectEnum.People);
			}
			finally
			{
				m_oConnection.Close();
			}
			
			// Permissions are bit flags, so the Delete bit is tested with AND. For example, with
			// Read|Write granted, the Delete bit is absent, the masked value is 0, and the warning
			// is shown instead of the question.
			bool hasDeletePermission = (((int)oPermissions & (int)ReadWriteCreateDeleteEnum.Delete)!=0);

			if (hasDeletePermission)
			{
				DialogResult oResult = StandardMsgs.Ask("Are you sure that you want to delete " + tFullName + "?","Confirm Delete");
				if (oResult==DialogResult.Yes)
				{
					m_oConnection.Open();

					try
					{
						DeleteAndRefresh(m_oConnection,personID);
					}
					finally
					{
						m_oConnection.Close();
					}
					return true;
				}
			}
			else
			{
				ApexBaseCtls.StandardMsgs.Warn(this,"You lack delete permission on " + tFullName + ".","Permission Denied");
			}
			return false;
		}

		/// <summary>
		/// Deleted a person
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="personID"></param>
		private void DeleteAndRefresh(System.Data.SqlClient.SqlConnection connection,int personID)
		{
			ApexBOs.People.Delete(connection,personID);

			this.DeletePersonNode(personID);
		}

		/// <summary>
		/// Hashtable.Add throws if a key is added twice, so each person may appear at most once per
		/// rebuild.
		/// </summary>
		private TreeNode CreateNode(ApexBaseClasses.ListItem oPerson)
		{
			TreeNode oPersonNode = CreateNode(oPerson.Text,TVImagesEnum.Person,TVImagesEnum.Person,new NullableID(oPerson.Key));
			m_oPersonNodeHash.Add(oPerson.Key,oPersonNode);	
			return oPersonNode;
		}

		private TreeNode CreateNode(string p_tText,TVImagesEnum p_iClosedImage,TVImagesEnum p_iOpenImage, NullableID personID)
		{
			TreeNode oNewNode = new TreeNode(p_tText,(int)p_iClosedImage,(int)p_iOpenImage);
			oNewNode.Tag = personID;
			return oNewNode;
		}

		private void AddNodes(ListItem[] people, TreeNode parent, NullableID selectedPersonID)
		{
			this.AddNodes(people,parent.Nodes,selectedPersonID);
		}
		
		/// <summary>
		/// EnsureVisible expands the parent folder and scrolls the tree, but does not select the
		/// node. After a requery nothing is selected, even when the previous person is found.
		/// </summary>
		private void AddNodes(ListItem[] people, TreeNodeCollection children, NullableID selectedPersonID)
		{
			foreach (ListItem oPerson in people)
			{
				TreeNode oPersonNode = CreateNode(oPerson);
				children.Add(oPersonNode);

				NullableID foundPersonID = (NullableID)oPersonNode.Tag;
				// Equals here compares the new node's ID with the one captured before the rebuild.
				// Folder nodes are never tested, so an empty captured ID matches no person.
				if (foundPersonID.Equals(selectedPersonID))
				{
					oPersonNode.EnsureVisible();
				}
			}
		}

		/// <summary>
		/// Reads and writes the combo box's integer value as a PeopleViewEnum, so its items must
		/// use the enum's numeric values.
		/// </summary>
		public ApexHRClasses.PeopleViewEnum View
		{
			get
			{
				return (PeopleViewEnum)this.ctlSelectPersonView1.SelectedInt;
			}
			set
			{
				this.ctlSelectPersonView1.SelectedInt = (int)value;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Removes the handlers Init subscribed, passing delegates with the same target and
				// method. The null checks cover a control that is disposed without Init ever being
				// called.
				if (m_oDepartmentSync!=null)
				{
					this.m_oDepartmentSync.Unsubscribe(new ApexBaseClasses.VoidDelegate(RequeryIfDepartmentView));
				}
				if (m_oLocationSync!=null)
				{
					this.m_oLocationSync.Unsubscribe(new ApexBaseClasses.VoidDelegate(RequeryIfLocationView));
				}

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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ctlPeopleExplorer));
			this.tvNav = new System.Windows.Forms.TreeView();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.mnuOpen = new System.Windows.Forms.MenuItem();
			this.mnuOpenFolder = new System.Windows.Forms.MenuItem();
			this.mnuEmployeeCopyFolder = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mnuPersonalInfo = new System.Windows.Forms.MenuItem();
			this.mnuImmigration = new System.Windows.Forms.MenuItem();
			this.mnuCareer = new System.Windows.Forms.MenuItem();
			this.mnuOrganization = new System.Windows.Forms.MenuItem();
			this.mnuCOBRA = new System.Windows.Forms.MenuItem();
			this.mnuTimecards = new System.Windows.Forms.MenuItem();
			this.mnuEquipment = new System.Windows.Forms.MenuItem();
			this.mnuCommunications = new System.Windows.Forms.MenuItem();
			this.mnuReviews = new System.Windows.Forms.MenuItem();
			this.mnuPreviousEmployers = new System.Windows.Forms.MenuItem();
			this.mnuDegrees = new System.Windows.Forms.MenuItem();
			this.mnuSuccession = new System.Windows.Forms.MenuItem();
			this.mnuTests = new System.Windows.Forms.MenuItem();
			this.mnuSecurity = new System.Windows.Forms.MenuItem();
			this.mnuEmergencyContacts = new System.Windows.Forms.MenuItem();
			this.mnuSkills = new System.Windows.Forms.MenuItem();
			this.mnuOther = new System.Windows.Forms.MenuItem();
			this.mnuExit = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.mnuPromote = new System.Windows.Forms.MenuItem();
			this.mnuTerminate = new System.Windows.Forms.MenuItem();
			this.mnuDelete = new System.Windows.Forms.MenuItem();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.ctlSelectPersonView1 = new ctlSelectPersonView();
			this.picRefresh = new System.Windows.Forms.PictureBox();
			this.picX = new System.Windows.Forms.PictureBox();
			this.imageList2 = new System.Windows.Forms.ImageList(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// tvNav
			// 
			this.tvNav.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.tvNav.ContextMenu = this.contextMenu1;
			this.tvNav.ImageList = this.imageList1;
			this.tvNav.Location = new System.Drawing.Point(0, 32);
			this.tvNav.Name = "tvNav";
			this.tvNav.Size = new System.Drawing.Size(460, 584);
			this.tvNav.TabIndex = 1;
			this.tvNav.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvNav_MouseDown);
			this.tvNav.DoubleClick += new System.EventHandler(this.OpenSelection);
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.mnuOpen,
																						 this.mnuOpenFolder,
																						 this.mnuEmployeeCopyFolder,
																						 this.menuItem1,
																						 this.mnuPersonalInfo,
																						 this.mnuImmigration,
																						 this.mnuCareer,
																						 this.mnuOrganization,
																						 this.mnuCOBRA,
																						 this.mnuTimecards,
																						 this.mnuEquipment,
																						 this.mnuCommunications,
																						 this.mnuReviews,
																						 this.mnuPreviousEmployers,
																						 this.mnuDegrees,
																						 this.mnuSuccession,
																						 this.mnuTests,
																						 this.mnuSecurity,
																						 this.mnuEmergencyContacts,
																						 this.mnuSkills,
																						 this.mnuOther,
																						 this.mnuExit,
																						 this.menuItem2,
																						 this.mnuPromote,
																						 this.mnuTerminate,
																						 this.mnuDelete});
			// 
			// mnuOpen
			// 
			this.mnuOpen.Index = 0;
			this.mnuOpen.Text = "&Open Employee...";
			this.mnuOpen.Click += new System.EventHandler(this.OpenSelection);
			// 
			// mnuOpenFolder
			// 
			this.mnuOpenFolder.Index = 1;
			this.mnuOpenFolder.Text = "Open HR &Folder for Employee...";
			this.mnuOpenFolder.Click += new System.EventHandler(this.mnuOpenFolder_Click);
			// 
			// mnuEmployeeCopyFolder
			// 
			this.mnuEmployeeCopyFolder.Index = 2;
			this.mnuEmployeeCopyFolder.Text = "&Copy HR Folder Path for Employee...";
			this.mnuEmployeeCopyFolder.Click += new System.EventHandler(this.mnuEmployeeCopyFolder_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 3;
			this.menuItem1.Text = "-";
			// 
			// mnuPersonalInfo
			// 
			this.mnuPersonalInfo.Index = 4;
			this.mnuPersonalInfo.Text = "&Personal Information...";
			this.mnuPersonalInfo.Click += new System.EventHandler(this.mnuPersonalInfo_Click);
			// 
			// mnuImmigration
			// 
			this.mnuImmigration.Index = 5;
			this.mnuImmigration.Text = "&Immigration and Driver\'s Licensing...";
			this.mnuImmigration.Click += new System.EventHandler(this.mnuImmigration_Click);
			// 
			// mnuCareer
			// 
			this.mnuCareer.Index = 6;
			this.mnuCareer.Text = "C&areer and Termination...";
			this.mnuCareer.Click += new System.EventHandler(this.mnuCareer_Click);
			// 
			// mnuOrganization
			// 
			this.mnuOrganization.Index = 7;
			this.mnuOrganization.Text = "O&rganization, Status and Position...";
			this.mnuOrganization.Click += new System.EventHandler(this.mnuOrganization_Click);
			// 
			// mnuCOBRA
			// 
			this.mnuCOBRA.Index = 8;
			this.mnuCOBRA.Text = "CO&BRA...";
			this.mnuCOBRA.Click += new System.EventHandler(this.mnuCOBRA_Click);
			// 
			// mnuTimecards
			// 
			this.mnuTimecards.Index = 9;
			this.mnuTimecards.Text = "&Timecards...";
			this.mnuTimecards.Click += new System.EventHandler(this.mnuTimecards_Click);
			// 
			// mnuEquipment
			// 
			this.mnuEquipment.Index = 10;
			this.mnuEquipment.Text = "&Equipment...";
			this.mnuEquipment.Click += new System.EventHandler(this.mnuEquipment_Click);
			// 
			// mnuCommunications
			// 
			this.mnuCommunications.Index = 11;
			this.mnuCommunications.Text = "&Communications...";
			this.mnuCommunications.Click += new System.EventHandler(this.mnuCommunications_Click);
			// 
			// mnuReviews
			// 
			this.mnuReviews.Index = 12;
			this.mnuReviews.Text = "&Reviews...";
			this.mnuReviews.Click += new System.EventHandler(this.mnuReviews_Click);
			// 
			// mnuPreviousEmployers
			// 
			this.mnuPreviousEmployers.Index = 13;
			this.mnuPreviousEmployers.Text = "&Previous Employers...";
			this.mnuPreviousEmployers.Click += new System.EventHandler(this.mnuPreviousEmployers_Click);
			// 
			// mnuDegrees
			// 
			this.mnuDegrees.Index = 14;
			this.mnuDegrees.Text = "&Degrees and Certifications...";
			this.mnuDegrees.Click += new System.EventHandler(this.mnuDegrees_Click);
			// 
			// mnuSuccession
			// 
			this.mnuSuccession.Index = 15;
			this.mnuSuccession.Text = "&Succession...";
			this.mnuSuccession.Click += new System.EventHandler(this.mnuSuccession_Click);
			// 
			// mnuTests
			// 
			this.mnuTests.Index = 16;
			this.mnuTests.Text = "&Tests and Training...";
			this.mnuTests.Click += new System.EventHandler(this.mnuTests_Click);
			// 
			// mnuSecurity
			// 
			this.mnuSecurity.Index = 17;
			this.mnuSecurity.Text = "Securit&y...";
			this.mnuSecurity.Click += new System.EventHandler(this.mnuSecurity_Click);
			// 
			// mnuEmergencyContacts
			// 
			this.mnuEmergencyContacts.Index = 18;
			this.mnuEmergencyContacts.Text = "Emer&gency Contacts...";
			this.mnuEmergencyContacts.Click += new System.EventHandler(this.mnuEmergencyContacts_Click);
			// 
			// mnuSkills
			// 
			this.mnuSkills.Index = 19;
			this.mnuSkills.Text = "S&kills and Unions...";
			this.mnuSkills.Click += new System.EventHandler(this.mnuSkills_Click);
			// 
			// mnuOther
			// 
			this.mnuOther.Index = 20;
			this.mnuOther.Text = "Ot&her and Custom Information...";
			this.mnuOther.Click += new System.EventHandler(this.mnuOther_Click);
			// 
			// mnuExit
			// 
			this.mnuExit.Index = 21;
			this.mnuExit.Text = "E&xit Checklist...";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 22;
			this.menuItem2.Text = "-";
			// 
			// mnuPromote
			// 
			this.mnuPromote.Index = 23;
			this.mnuPromote.Text = "&Promote or Demote...";
			this.mnuPromote.Click += new System.EventHandler(this.mnuPromote_Click);
			// 
			// mnuTerminate
			// 
			this.mnuTerminate.Index = 24;
			this.mnuTerminate.Text = "&Terminate...";
			this.mnuTerminate.Click += new System.EventHandler(this.mnuTerminate_Click);
			// 
			// mnuDelete
			// 
			this.mnuDelete.Index = 25;
			this.mnuDelete.Text = "&Delete";
			this.mnuDelete.Click += new System.EventHandler(this.mnuDelete_Click);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(19, 19);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			// 
			// ctlSelectPersonView1
			// 
			this.ctlSelectPersonView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ctlSelectPersonView1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ctlSelectPersonView1.Location = new System.Drawing.Point(0, 4);
			this.ctlSelectPersonView1.Name = "ctlSelectPersonView1";
			this.ctlSelectPersonView1.SelectedIndex = 0;
			this.ctlSelectPersonView1.SelectedInt = 0;
			this.ctlSelectPersonView1.SelectedValue = null;
			this.ctlSelectPersonView1.Size = new System.Drawing.Size(396, 28);
			this.ctlSelectPersonView1.TabIndex = 0;
			this.ctlSelectPersonView1.SelectionChangeCommitted += new System.EventHandler(this.ctlSelectPersonView1_SelectionChangeCommitted);
			// 
			// picRefresh
			// 
			this.picRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picRefresh.Location = new System.Drawing.Point(396, 0);
			this.picRefresh.Name = "picRefresh";
			this.picRefresh.Size = new System.Drawing.Size(32, 30);
			this.picRefresh.TabIndex = 2;
			this.picRefresh.TabStop = false;
			this.toolTip1.SetToolTip(this.picRefresh, "Refresh");
			this.picRefresh.Click += new System.EventHandler(this.picRefresh_Click);
			this.picRefresh.MouseEnter += new System.EventHandler(this.picRefresh_MouseEnter);
			this.picRefresh.MouseLeave += new System.EventHandler(this.picRefresh_MouseLeave);
			// 
			// picX
			// 
			this.picX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picX.Location = new System.Drawing.Point(428, 0);
			this.picX.Name = "picX";
			this.picX.Size = new System.Drawing.Size(32, 30);
			this.picX.TabIndex = 3;
			this.picX.TabStop = false;
			this.toolTip1.SetToolTip(this.picX, "Close");
			this.picX.Click += new System.EventHandler(this.picX_Click);
			this.picX.MouseEnter += new System.EventHandler(this.picX_MouseEnter);
			this.picX.MouseLeave += new System.EventHandler(this.picX_MouseLeave);
			// 
			// imageList2
			// 
			this.imageList2.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList2.ImageSize = new System.Drawing.Size(32, 30);
			this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
			this.imageList2.TransparentColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
			// 
			// ctlPeopleExplorer
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.picX,
																		  this.picRefresh,
																		  this.ctlSelectPersonView1,
																		  this.tvNav});
			this.Name = "ctlPeopleExplorer";
			this.Size = new System.Drawing.Size(460, 616);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The four hover handlers swap between the normal and raised icon of the same button,
		/// using the IconImagesEnum indices.
		/// </summary>
		private void picRefresh_MouseEnter(object sender, System.EventArgs e)
		{
			picRefresh.Image = imageList2.Images[(int)IconImagesEnum.RefreshRaised];
		}

		private void picRefresh_MouseLeave(object sender, System.EventArgs e)
		{
			picRefresh.Image = imageList2.Images[(int)IconImagesEnum.Refresh];
		}

		private void picX_MouseEnter(object sender, System.EventArgs e)
		{
			picX.Image = imageList2.Images[(int)IconImagesEnum.XRaised];		
		}

		private void picX_MouseLeave(object sender, System.EventArgs e)
		{
			picX.Image = imageList2.Images[(int)IconImagesEnum.X];		
		}

		private void picRefresh_Click(object sender, System.EventArgs e)
		{
			this.Requery();
		}

		private void picX_Click(object sender, System.EventArgs e)
		{
			m_fnHide();
		}

		/// <summary>
		/// Fires only when the user commits a new view, not when View is set in code, so setting
		/// View programmatically does not requery.
		/// </summary>
		private void ctlSelectPersonView1_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			this.Requery();
		}

		/// <summary>
		/// While visible, the node is removed and its table entry dropped. When hidden, nothing is
		/// touched and Dirty tells the owner to rebuild before showing. The Contains check makes an
		/// ID that is not in the tree a no-op.
		/// </summary>
		private void DeletePersonNode(int personID)
		{
			if (this.Visible==true)
			{
				if (m_oPersonNodeHash.Contains(personID))
				{
					TreeNode oNode = (TreeNode)m_oPersonNodeHash[personID];
					if (oNode!=null)
					{
						oNode.Remove();
					}
					m_oPersonNodeHash.Remove(personID);
				}
			}
			else
			{
				Dirty = true;
			}
        }

		private void tvNav_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Selecting the node under the mouse on any button press makes a right-click menu act
			// on the node clicked, not on the previous selection.
			TreeNode oNode = tvNav.GetNodeAt(e.X,e.Y);
			NullableID oPersonID;
			if (oNode!=null)
			{
				oPersonID = (NullableID)oNode.Tag;
				tvNav.SelectedNode = oNode;
			}
			else
			{
				oPersonID = new NullableID();
			}

			//Hide menu items if no employee found
			
			for (int i=0;i<this.contextMenu1.MenuItems.Count;i++)
			{
				contextMenu1.MenuItems[i].Visible = oPersonID.IsNull==false;
			}
		}

		/// <summary>
		/// Skips folder nodes and empty selections; the deletion and its confirmation run through
		/// the public DeleteAndRefresh.
		/// </summary>
		private void mnuDelete_Click(object sender, System.EventArgs e)
		{
			TreeNode oNode = tvNav.SelectedNode;
			if (oNode!=null)
			{
				NullableID oPersonID = (NullableID)oNode.Tag;
				if (oPersonID.IsNull==false)
				
				{
					this.DeleteAndRefresh(oPersonID.ID);
				}
			}
		}

		private void OpenSelection(object sender, System.EventArgs e)
		{
			OpenSelection(PersonTabEnum.General);
		}

		/// <summary>
		/// A visible open form for this person is preferred, so that form is brought forward and
		/// performs the termination. Otherwise the grid form handles it by ID.
		/// </summary>
		private void mnuTerminate_Click(object sender, System.EventArgs e)
		{			
			TreeNode oNode = tvNav.SelectedNode;
			if (oNode!=null)
			{
				NullableID oPersonID = (NullableID)oNode.Tag;
				frmPerson oPersonForm = this.FindPersonForm(oPersonID.ID);
				if (oPersonForm!=null)
				{
					oPersonForm.BringToFront();
					oPersonForm.Fire();
				}
				else
				{
					m_oPeopleGrid.Fire(oPersonID.ID);
				}
			}
		}

		private void mnuPromote_Click(object sender, System.EventArgs e)
		{			
			TreeNode oNode = tvNav.SelectedNode;
			if (oNode!=null)
			{
				NullableID oPersonID = (NullableID)oNode.Tag;
				frmPerson oPersonForm = this.FindPersonForm(oPersonID.ID);
				if (oPersonForm!=null)
				{
					oPersonForm.BringToFront();
					oPersonForm.Promote();
				}
				else
				{
					m_oPeopleGrid.Promote(oPersonID.ID);
				}
			}
		}

		/// <summary>
		/// Only visible MDI children of the parent form are searched, and the first frmPerson whose
		/// PersonID matches is returned. It returns null when there is no match.
		/// </summary>
		private frmPerson FindPersonForm(int personID)
		{
			foreach (Form oPersonForm in this.ParentForm.MdiChildren)
			{
				if (oPersonForm.Visible==true && oPersonForm is frmPerson)
				{
					frmPerson oForm = oPersonForm as frmPerson;
					if (oForm.PersonID==personID)
					{
						return oForm;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// The node text (the displayed name) is passed along with the ID to build the folder path.
		/// </summary>
		private void mnuEmployeeCopyFolder_Click(object sender, System.EventArgs e)
		{
			TreeNode oNode = tvNav.SelectedNode;
			if (oNode!=null)
			{
				NullableID oPersonID = (NullableID)oNode.Tag;
				if (oPersonID.IsNull==false)
				{
					this.m_oCompanySettings.CopyPathToClipboard(m_oUserSettings,this,oPersonID.ID,oNode.Text);
				}
			}
		}

		private void mnuOpenFolder_Click(object sender, System.EventArgs e)
		{			
			TreeNode oNode = tvNav.SelectedNode;
			if (oNode!=null)
			{
				NullableID oPersonID = (NullableID)oNode.Tag;
				if (oPersonID.IsNull==false)
				{
					m_oCompanySettings.OpenFolderPerson(oPersonID.ID,oNode.Text);
				}
			}
		}

		private void mnuPersonalInfo_Click(object sender, System.EventArgs e)
		{
			OpenSelection(PersonTabEnum.Personal);
		}

		/// <summary>
		/// Immigration shares the Personal tab with Personal Information.
		/// </summary>
		private void mnuImmigration_Click(object sender, System.EventArgs e)
		{
			OpenSelection(PersonTabEnum.Personal);
		}

		private void mnuCareer_Click(object sender, System.EventArgs e)
		{
			OpenSelection(PersonTabEnum.Career);	
		}

		private void mnuOrganization_Click(object sender, System.EventArgs e)
		{
			// Career and Organization both open the Career tab.
			OpenSelection(PersonTabEnum.Career);	
		}

		private void mnuCOBRA_Click(object sender, System.EventArgs e)
		{
			OpenSelection(PersonTabEnum.COBRA);
		}

		private void mnuTimecards_Click(object sender, System.EventArgs e)
		{
			OpenSelection(PersonTabEnum.Timecards);
		}

		private void mnuEquipment_Click(object sender, System.EventArgs e)
		{
			OpenSelection(PersonTabEnum.Equipment);
		}

		private void mnuCommunications_Click(object sender, System.EventArgs e)
		{
			OpenSelection(PersonTabEnum.Communication);
		}

		private void mnuReviews_Click(object sender, System.EventArgs e)
		{
			OpenSelection(PersonTabEnum.Reviews);
		}

		private void mnuPreviousEmployers_Click(object sender, System.EventArgs e)
		{
			OpenSelection(PersonTabEnum.Employers);
		}

		private void mnuDegrees_Click(object sender, System.EventArgs e)
		{
			OpenSelection(PersonTabEnum.Education);
		}

		private void mnuSuccession_Click(object sender, System.EventArgs e)
		{
			OpenSelection(PersonTabEnum.Successor);
		}

		private void mnuTests_Click(object sender, System.EventArgs e)
		{
			OpenSelection(PersonTabEnum.TestsAndTraining);
		}

		private void mnuSecurity_Click(object sender, System.EventArgs e)
		{
			OpenSelection(PersonTabEnum.Security);

		}

		private void mnuEmergencyContacts_Click(object sender, System.EventArgs e)
		{
			OpenSelection(PersonTabEnum.PersonalContact);
		}

		private void mnuSkills_Click(object sender, System.EventArgs e)
		{
			OpenSelection(PersonTabEnum.Experience);
		}

		private void mnuOther_Click(object sender, System.EventArgs e)
		{
			OpenSelection(PersonTabEnum.Other);
		}

		/// <summary>
		/// The exit checklist opens the Preemployment tab.
		/// </summary>
		private void mnuExit_Click(object sender, System.EventArgs e)
		{
			OpenSelection(PersonTabEnum.Preemployment);
		}

		/// <summary>
		/// Folder nodes and an empty selection have a null ID, so the open delegate is never called
		/// for them.
		/// </summary>
		private void OpenSelection(PersonTabEnum tab)
		{
			NullableID oPersonID = this.SelectedPersonID;
			if (oPersonID.IsNull==false)
			{
				m_fnOpenPerson(oPersonID.ID,tab);
			}
		}

		/// <summary>
		/// Returns an empty NullableID instead of null when nothing is selected, so callers can
		/// test IsNull without a null check.
		/// </summary>
		private NullableID SelectedPersonID
		{
			get
			{
				TreeNode oNode = tvNav.SelectedNode;
				NullableID oPersonID = new NullableID();

				if (oNode!=null)
				{
					((NullableID)oNode.Tag).CopyTo(oPersonID);
				}
				return oPersonID;
			}
		}
	}
}
