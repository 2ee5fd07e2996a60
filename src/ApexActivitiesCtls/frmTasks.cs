/*
 * Lists tasks and dated reminders in one MDI child window and keeps it current. Show sets the
 * filters, fills the pickers with the shared connection open, runs the first Requery, then
 * subscribes Requery to the tasks RequerySync so any add or completion anywhere refreshes this
 * list. Each filter change requeries and, from the main window, stores the status and period in
 * the user settings. Requery puts the tasks first, then the reminders sorted by due date, each
 * item tagged with its DataRow so the buttons can read the selected row. The connection is opened
 * and closed around each use and must be closed between them.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;
using ApexHRClasses;
using ApexSelectBoxes;

namespace ApexActivitiesCtls
{
	/// <summary>
	/// The list of tasks and reminders, an MDI child, filtered by the tasks' status, the kind
	/// (tasks, birthdays, reviews), who assigned them and the reminders' period. The main window
	/// passes the user's settings, which keep the status and period chosen; a person window
	/// passes no settings and its own person, whose tasks and reminders alone are listed.
	/// </summary>
	public class frmTasks : System.Windows.Forms.Form
	{
		/// <summary>
		/// Indexed by cboKind's position: "Everything" maps to null, meaning every kind, and the
		/// others to the Kind values the rows carry.
		/// </summary>
		private static readonly string[] s_rgKinds = new string[] {null, "Task", "Birthday", "Review"};
		private Panel pnlFilter;
		private Label lblStatus;
		private ComboBox cboStatus;
		private Label lblKind;
		private ComboBox cboKind;
		private Label lblAssignedBy;
		private ComboBox cboAssignedBy;
		private Label lblReminders;
		private ctlSelectDateRange cboReminders;
		private ListView lvwTasks;
		private Panel pnlButtons;
		private Button btnAdd;
		private Button btnComplete;
		private Button btnOpenPerson;
		private Button btnHelp;
		private Button btnClose;
		private SqlConnection m_oConnection;
		private RequerySync m_oTasksSync;
		private UserSettings m_oSettings;
		private NullableID m_nPersonID;
		private IntPersonTabDelegate m_fnOpenPerson;
		private ApexHelp m_oHelp;

		public frmTasks()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Order matters: the filters are set while the form is still hidden, so Filter_Changed
		/// ignores them; the connection is closed before Requery opens it; and the subscription
		/// starts only after the first fill.
		/// </summary>
		public void Show(SqlConnection connection, RequerySync tasksSync, Form mdiParent, UserSettings settings,
			TaskFilterStatusEnum taskStatus, PeriodOptionEnum reminderPeriod, NullableID personID, bool enableAssignedBy,
			IntPersonTabDelegate fnOpenPerson, ApexHelp help)
		{
			m_oConnection = connection;
			m_oTasksSync = tasksSync;
			m_oSettings = settings;
			m_nPersonID = personID;
			m_fnOpenPerson = fnOpenPerson;
			m_oHelp = help;
			cboStatus.SelectedIndex = (int) taskStatus;
			cboKind.SelectedIndex = 0;
			// "(anyone)" stays at index 0, which Requery reads as no assigner filter.
			cboAssignedBy.Items.Add("(anyone)");
			cboAssignedBy.Enabled = enableAssignedBy;
			m_oConnection.Open();
			try
			{
				cboAssignedBy.Items.AddRange(Tasks.ListAssigners(m_oConnection));
				cboReminders.FillOptionsForTimeCards(m_oConnection);
				if (!m_nPersonID.IsNull)
				{
					// For a person window the title names the person whose tasks are listed.
					this.Text = "Tasks and Reminders for " + People.GetFullNameFromPersonID(m_oConnection, m_nPersonID.ID);
				}
			}
			finally
			{
				m_oConnection.Close();
			}
			cboAssignedBy.SelectedIndex = 0;
			cboReminders.SelectedOption = reminderPeriod;
			Requery();
			// Requery is the same method on the same instance each time, so the new delegate
			// passed to Unsubscribe on close matches this one.
			m_oTasksSync.Subscribe(new VoidDelegate(Requery));
			this.MdiParent = mdiParent;
			base.Show();
		}

		protected override void OnClosed(EventArgs e)
		{
			m_oTasksSync.Unsubscribe(new VoidDelegate(Requery));
			base.OnClosed(e);
		}

		/// <summary>
		/// Lists the tasks, then the reminders, that the filters let through.
		/// </summary>
		private void Requery()
		{
			// The cast relies on TaskFilterStatusEnum values following the item order "All",
			// "Open", "Completed" (0, 1, 2).
			TaskFilterStatusEnum eStatus = (TaskFilterStatusEnum) cboStatus.SelectedIndex;
			string tKind = s_rgKinds[cboKind.SelectedIndex];
			string tAssignedBy = cboAssignedBy.SelectedIndex > 0 ? cboAssignedBy.Text : null;
			PeriodOption oPeriod = cboReminders.SelectedPeriod;
			lvwTasks.BeginUpdate();
			lvwTasks.Items.Clear();
			m_oConnection.Open();
			try
			{
				// Tasks are listed for "Everything" and "Tasks", filtered in the query by status,
				// person and assigner.
				if (tKind == null || tKind == "Task")
				{
					foreach (DataRow oRow in Tasks.List(m_oConnection, eStatus, m_nPersonID, tAssignedBy).Rows)
					{
						AddItem(oRow, Convert.ToString(oRow["AssignedBy"]), Convert.ToString(oRow["AssignedTo"]), Convert.ToBoolean(oRow["Completed"]) ? "Completed" : "Open");
					}
				}
				// Reminders have no assigner and are never completed, so they are left out when
				// only completed tasks, a given assigner or only tasks are asked for.
				if (eStatus != TaskFilterStatusEnum.ClosedOnly && tAssignedBy == null && tKind != "Task")
				{
					// An empty filter keeps every row, and the sort "Due" orders them by due date.
					foreach (DataRow oRow in Tasks.ListReminders(m_oConnection, m_nPersonID).Select("", "Due"))
					{
						DateTime dtDue = (DateTime) oRow["Due"];
						// Both ends of the period are inclusive: a reminder due exactly on Start
						// or Stop is shown.
						if ((tKind == null || tKind == (string) oRow["Kind"]) && dtDue >= oPeriod.Start && dtDue <= oPeriod.Stop)
						{
							AddItem(oRow, "", "", "Reminder");
						}
					}
				}
			}
			finally
			{
				// Closing the connection and ending the update here keeps the list usable even
				// when a query throws.
				m_oConnection.Close();
				lvwTasks.EndUpdate();
			}
		}

		private void AddItem(DataRow row, string assignedBy, string assignedTo, string status)
		{
			ListViewItem oItem = new ListViewItem(Convert.ToDateTime(row["Due"]).ToShortDateString());
			oItem.SubItems.AddRange(new string[] {Convert.ToString(row["Kind"]), Convert.ToString(row["Subject"]), Convert.ToString(row["Person"]), assignedBy, assignedTo, status});
			// The tag keeps the whole row, so SelectedRow can read ID, Kind and PersonID back.
			oItem.Tag = row;
			lvwTasks.Items.Add(oItem);
		}

		private DataRow SelectedRow
		{
			get { return lvwTasks.SelectedItems.Count == 0 ? null : (DataRow) lvwTasks.SelectedItems[0].Tag; }
		}

		/// <summary>
		/// A filter changed once the list shows: the list follows, and the user's settings keep
		/// the status and period.
		/// </summary>
		private void Filter_Changed(object sender, EventArgs e)
		{
			// Changes made while the form is hidden, during Show, neither save settings nor
			// requery; Show runs Requery once itself.
			if (!this.Visible)
			{
				return;
			}
			// A person window passes no settings, so its filter changes are not stored.
			if (m_oSettings != null)
			{
				m_oSettings.TaskFilterStatus = (TaskFilterStatusEnum) cboStatus.SelectedIndex;
				m_oSettings.ReminderFilterStatus = cboReminders.SelectedOption;
			}
			Requery();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			new frmTask().Show(this.MdiParent, m_oTasksSync, m_oConnection, m_oHelp, m_fnOpenPerson);
		}

		/// <summary>
		/// Marks the selected task completed.
		/// </summary>
		private void btnComplete_Click(object sender, EventArgs e)
		{
			DataRow oRow = SelectedRow;
			// Reminders carry kinds such as "Birthday" or "Review", so only rows of kind "Task"
			// can be completed.
			if (oRow == null || (string) oRow["Kind"] != "Task")
			{
				StandardMsgs.Warn(this, "Pick the task to complete first.", this.Text);
				return;
			}
			m_oConnection.Open();
			try
			{
				Tasks.Complete(m_oConnection, Convert.ToInt32(oRow["ID"]));
			}
			finally
			{
				m_oConnection.Close();
			}
			// The signal requeries every subscribed list, this one included, so the completed task
			// shows its new status or drops out.
			m_oTasksSync.Signal();
		}

		/// <summary>
		/// Opens the selected task's person, on the Reviews tab for a review.
		/// </summary>
		private void btnOpenPerson_Click(object sender, EventArgs e)
		{
			DataRow oRow = SelectedRow;
			// A task need not be about anyone; such rows have a DBNull PersonID and are refused.
			if (oRow == null || oRow["PersonID"] is DBNull)
			{
				StandardMsgs.Warn(this, "Pick a task about a person first.", this.Text);
				return;
			}
			// A review opens on the person's Reviews tab; any other kind opens on General.
			m_fnOpenPerson(Convert.ToInt32(oRow["PersonID"]), (string) oRow["Kind"] == "Review" ? PersonTabEnum.Reviews : PersonTabEnum.General);
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			m_oHelp.ShowHelp(HelpTopicEnum.Manual);
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// A label and its filter at the given place of the filter panel.
		/// </summary>
		private void AddFilter(Label label, string text, ComboBox filter, string name, int x, int y)
		{
			// The label sits 4 pixels lower than its filter so their text lines up, and the filter
			// starts 84 pixels to the right.
			label.Location = new System.Drawing.Point(x, y + 4);
			label.Size = new System.Drawing.Size(80, 16);
			label.Text = text;
			filter.DropDownStyle = ComboBoxStyle.DropDownList;
			filter.Location = new System.Drawing.Point(x + 84, y);
			filter.Name = name;
			filter.Size = new System.Drawing.Size(150, 21);
			// The count is taken before the label and filter are added, so the filters get tab
			// indexes 0, 2, 4 and 6.
			filter.TabIndex = pnlFilter.Controls.Count;
			filter.SelectedIndexChanged += new EventHandler(this.Filter_Changed);
			pnlFilter.Controls.Add(label);
			pnlFilter.Controls.Add(filter);
		}

		private void AddButton(Button button, string name, string text, int y, EventHandler click)
		{
			button.Location = new System.Drawing.Point(8, y);
			button.Name = name;
			button.Size = new System.Drawing.Size(96, 23);
			// Buttons get tab indexes 0 to 4 within their panel, in the order they are added.
			button.TabIndex = pnlButtons.Controls.Count;
			button.Text = text;
			button.Click += click;
			pnlButtons.Controls.Add(button);
		}

		private void InitializeComponent()
		{
			this.pnlFilter = new Panel();
			this.lblStatus = new Label();
			this.cboStatus = new ComboBox();
			this.lblKind = new Label();
			this.cboKind = new ComboBox();
			this.lblAssignedBy = new Label();
			this.cboAssignedBy = new ComboBox();
			this.lblReminders = new Label();
			this.cboReminders = new ctlSelectDateRange();
			this.lvwTasks = new ListView();
			this.pnlButtons = new Panel();
			this.btnAdd = new Button();
			this.btnComplete = new Button();
			this.btnOpenPerson = new Button();
			this.btnHelp = new Button();
			this.btnClose = new Button();
			this.pnlFilter.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			this.pnlFilter.Dock = DockStyle.Top;
			this.pnlFilter.Height = 60;
			this.pnlFilter.Name = "pnlFilter";
			this.cboStatus.Items.AddRange(new object[] {"All tasks", "Open tasks", "Completed tasks"});
			this.cboKind.Items.AddRange(new object[] {"Everything", "Tasks", "Birthdays", "Reviews"});
			AddFilter(this.lblStatus, "&Status:", this.cboStatus, "cboStatus", 8, 6);
			AddFilter(this.lblKind, "&Type:", this.cboKind, "cboKind", 260, 6);
			AddFilter(this.lblAssignedBy, "&Assigned by:", this.cboAssignedBy, "cboAssignedBy", 8, 32);
			AddFilter(this.lblReminders, "&Reminders:", this.cboReminders, "cboReminders", 260, 32);
			this.lvwTasks.Columns.Add("Due", 80, HorizontalAlignment.Left);
			this.lvwTasks.Columns.Add("Type", 70, HorizontalAlignment.Left);
			this.lvwTasks.Columns.Add("Subject", 160, HorizontalAlignment.Left);
			this.lvwTasks.Columns.Add("Person", 110, HorizontalAlignment.Left);
			this.lvwTasks.Columns.Add("Assigned By", 80, HorizontalAlignment.Left);
			this.lvwTasks.Columns.Add("Assigned To", 80, HorizontalAlignment.Left);
			this.lvwTasks.Columns.Add("Status", 70, HorizontalAlignment.Left);
			this.lvwTasks.Dock = DockStyle.Fill;
			this.lvwTasks.FullRowSelect = true;
			this.lvwTasks.HideSelection = false;
			this.lvwTasks.MultiSelect = false;
			this.lvwTasks.Name = "lvwTasks";
			this.lvwTasks.TabIndex = 1;
			this.lvwTasks.View = View.Details;
			this.lvwTasks.DoubleClick += new EventHandler(this.btnOpenPerson_Click);
			this.pnlButtons.Dock = DockStyle.Right;
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.TabIndex = 2;
			this.pnlButtons.Width = 112;
			AddButton(this.btnAdd, "btnAdd", "&Add Task...", 8, new EventHandler(this.btnAdd_Click));
			AddButton(this.btnComplete, "btnComplete", "&Complete", 38, new EventHandler(this.btnComplete_Click));
			AddButton(this.btnOpenPerson, "btnOpenPerson", "Open &Person", 68, new EventHandler(this.btnOpenPerson_Click));
			AddButton(this.btnHelp, "btnHelp", "&Help", 108, new EventHandler(this.btnHelp_Click));
			AddButton(this.btnClose, "btnClose", "Close", 138, new EventHandler(this.btnClose_Click));
			this.ClientSize = new System.Drawing.Size(640, 320);
			this.Controls.Add(this.lvwTasks);
			this.Controls.Add(this.pnlButtons);
			this.Controls.Add(this.pnlFilter);
			this.Name = "frmTasks";
			this.Text = "Tasks and Reminders";
			this.pnlFilter.ResumeLayout(false);
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
