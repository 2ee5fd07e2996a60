/*
 * Adds one task from a small modeless form opened by a task list. Show fills the person and
 * assignee pickers while the shared connection is briefly open, then shows the form over its
 * owner. OK checks that there is a subject, inserts the task, then signals the shared RequerySync
 * so every subscribed task list requeries. Open Person hands the picked person's ID to the
 * caller's delegate. The connection is opened and closed around each use, so it must be closed
 * whenever a handler starts.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;
using ApexHRClasses;

namespace ApexActivitiesCtls
{
	/// <summary>
	/// Adds one task: its subject, due date, the person it is about, whom it is assigned to and
	/// its status. OK saves it and signals the task lists; Open Person opens the person picked.
	/// </summary>
	public class frmTask : System.Windows.Forms.Form
	{
		private Label lblSubject;
		private TextBox txtSubject;
		private Label lblDue;
		private DateTimePicker dtpDue;
		private Label lblPerson;
		private ctlAxCombo cboPerson;
		private Label lblAssignedTo;
		private ComboBox cboAssignedTo;
		private Label lblStatus;
		private ComboBox cboStatus;
		private Button btnOpenPerson;
		private Button btnHelp;
		private Button btnOK;
		private Button btnCancel;
		private RequerySync m_oTasksSync;
		private SqlConnection m_oConnection;
		private ApexHelp m_oHelp;
		private IntPersonTabDelegate m_fnOpenPerson;

		public frmTask()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The connection must be closed on entry, since Open on an already open SqlConnection
		/// throws; the finally closes it again even if a query fails.
		/// </summary>
		public void Show(Form owner, RequerySync tasksSync, SqlConnection connection, ApexHelp help, IntPersonTabDelegate fnOpenPerson)
		{
			m_oTasksSync = tasksSync;
			m_oConnection = connection;
			m_oHelp = help;
			m_fnOpenPerson = fnOpenPerson;
			m_oConnection.Open();
			try
			{
				// Item 0 maps "(none)" to ID 0, which PersonID turns into a null ID, so a task
				// need not be about anyone.
				cboPerson.AddItem("(none)", 0);
				cboPerson.AddItems(Employees.List(m_oConnection, ListEmployeesEvenWhenInactiveEnum.Default));
				cboAssignedTo.Items.AddRange(Data.Strings(m_oConnection, "SELECT Login FROM Logins ORDER BY Login"));
				// SUSER_SNAME() is the current session's login name, so a new task is assigned to
				// the user unless another login is picked or typed.
				cboAssignedTo.Text = Convert.ToString(Data.Scalar(m_oConnection, "SELECT SUSER_SNAME()"));
			}
			finally
			{
				m_oConnection.Close();
			}
			cboPerson.SelectedIndex = 0;
			cboStatus.SelectedIndex = 0;
			this.Owner = owner;
			base.Show();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (txtSubject.Text.Trim().Length == 0)
			{
				StandardMsgs.Warn(this, "Type the task's subject first.", this.Text);
				return;
			}
			m_oConnection.Open();
			try
			{
				// Status index 1 is "Completed", so the task can be saved already done; the
				// subject is stored trimmed.
				Tasks.Insert(m_oConnection, txtSubject.Text.Trim(), dtpDue.Value, PersonID, cboAssignedTo.Text, cboStatus.SelectedIndex == 1);
			}
			finally
			{
				m_oConnection.Close();
			}
			// The signal comes after the connection is closed, so subscribed lists can open it
			// again to requery.
			m_oTasksSync.Signal();
			Close();
		}

		private NullableID PersonID
		{
			// The "(none)" item's 0 becomes a null ID; any other pick wraps the person's ID.
			get { return cboPerson.SelectedInt == 0 ? new NullableID() : new NullableID(cboPerson.SelectedInt); }
		}

		private void btnOpenPerson_Click(object sender, EventArgs e)
		{
			if (!PersonID.IsNull)
			{
				m_fnOpenPerson(PersonID.ID, PersonTabEnum.General);
			}
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			m_oHelp.ShowHelp(HelpTopicEnum.Manual);
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// A label and its field on the given row.
		/// </summary>
		private void AddField(Label label, string text, Control field, int row)
		{
			// Rows are 28 pixels apart, with the label 4 pixels lower than its field: row 4 puts
			// the field at y 120, clear of the buttons at y 152.
			label.Location = new System.Drawing.Point(8, 12 + 28 * row);
			label.Size = new System.Drawing.Size(80, 16);
			label.Text = text;
			field.Location = new System.Drawing.Point(92, 8 + 28 * row);
			field.Size = new System.Drawing.Size(260, 20);
			field.TabIndex = row;
			this.Controls.Add(label);
			this.Controls.Add(field);
		}

		private void AddButton(Button button, string name, string text, int x, EventHandler click)
		{
			button.Location = new System.Drawing.Point(x, 152);
			button.Name = name;
			button.Size = new System.Drawing.Size(84, 23);
			// Five fields add ten controls first, so the buttons take tab indexes 15 to 18 after
			// the fields' 0 to 4.
			button.TabIndex = 5 + this.Controls.Count;
			button.Text = text;
			button.Click += click;
			this.Controls.Add(button);
		}

		private void InitializeComponent()
		{
			this.lblSubject = new Label();
			this.txtSubject = new TextBox();
			this.lblDue = new Label();
			this.dtpDue = new DateTimePicker();
			this.lblPerson = new Label();
			this.cboPerson = new ctlAxCombo();
			this.lblAssignedTo = new Label();
			this.cboAssignedTo = new ComboBox();
			this.lblStatus = new Label();
			this.cboStatus = new ComboBox();
			this.btnOpenPerson = new Button();
			this.btnHelp = new Button();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			this.txtSubject.MaxLength = 200;
			this.txtSubject.Name = "txtSubject";
			this.dtpDue.Format = DateTimePickerFormat.Short;
			this.dtpDue.Name = "dtpDue";
			this.cboPerson.Name = "cboPerson";
			this.cboAssignedTo.Name = "cboAssignedTo";
			this.cboStatus.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboStatus.Items.AddRange(new object[] {"Open", "Completed"});
			this.cboStatus.Name = "cboStatus";
			AddField(this.lblSubject, "&Subject:", this.txtSubject, 0);
			AddField(this.lblDue, "&Due:", this.dtpDue, 1);
			AddField(this.lblPerson, "&Person:", this.cboPerson, 2);
			AddField(this.lblAssignedTo, "&Assigned to:", this.cboAssignedTo, 3);
			AddField(this.lblStatus, "S&tatus:", this.cboStatus, 4);
			AddButton(this.btnOpenPerson, "btnOpenPerson", "Open P&erson", 8, new EventHandler(this.btnOpenPerson_Click));
			AddButton(this.btnHelp, "btnHelp", "&Help", 96, new EventHandler(this.btnHelp_Click));
			AddButton(this.btnOK, "btnOK", "OK", 184, new EventHandler(this.btnOK_Click));
			AddButton(this.btnCancel, "btnCancel", "Cancel", 272, new EventHandler(this.btnCancel_Click));
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(364, 184);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTask";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Add Task";
			this.ResumeLayout(false);
		}
	}
}
