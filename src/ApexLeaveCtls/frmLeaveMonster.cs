/*
 * Shows every employee's leave history for a chosen period in one grid window that is reused
 * rather than rebuilt. Init must run first: it loads the period choices, restores the saved period
 * and subscribes Requery to the leave sync. After that, any leave change reloads the grid. Show
 * requeries and then brings the window forward. Choosing a period also requeries, and double-click
 * or Open Person passes the current row's PersonID to the delegate.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;
using ApexHRClasses;

namespace ApexLeaveCtls
{
	/// <summary>
	/// The leave grid, an MDI child that the main window makes once and shows again: every
	/// employee's leave, FMLA and tardies of the period chosen. It opens a person on the Leave
	/// tab (double-click or Open Person) through the delegate given to Init. Closing hides it.
	/// </summary>
	public class frmLeaveMonster : System.Windows.Forms.Form
	{
		private Panel pnlTop;
		private Label lblPeriod;
		private ComboBox cboPeriod;
		private Button btnOpen;
		private ctlLeaveList ctlLeave;
		private Global m_oGlobal;
		private IntDelegate m_fnOpenPersonLeave;

		public frmLeaveMonster()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Must be called before Show.
		/// </summary>
		public void Init(Global global, IntDelegate fnOpenPersonLeave)
		{
			m_fnOpenPersonLeave = fnOpenPersonLeave;
			cboPeriod.Items.AddRange(PeriodOption.Standard());
			// Setting SelectedIndex fires SelectedIndexChanged, but Requery returns at once
			// because m_oGlobal is still null. Assigning m_oGlobal only after this line is what
			// skips that early query.
			cboPeriod.SelectedIndex = (int) global.UserSettings.LeaveHistoryFilterPeriod;
			m_oGlobal = global;
			// From here on every leave change anywhere reloads this grid, whether or not it is
			// visible.
			global.Syncs.LeaveSync.Subscribe(new VoidDelegate(Requery));
		}

		public void Show(Form mdiParent)
		{
			// Requery runs before the window is shown, so rows changed while it was hidden are
			// current on show.
			Requery();
			MdiParent = mdiParent;
			WindowOrder.ShowInFront(this);
		}

		public PeriodOption LeaveFilterPeriod
		{
			get { return (PeriodOption) cboPeriod.SelectedItem; }
		}

		private void Requery()
		{
			// Guards calls that arrive before Init, such as the SelectedIndexChanged raised during
			// Init itself.
			if (m_oGlobal == null)
			{
				return;
			}
			DataTable oRows;
			// The shared connection is opened only for this one read and closed in finally, even
			// if the query throws.
			m_oGlobal.Connection.Open();
			try
			{
				// An empty NullableID is passed in place of a single person, and the period's
				// Start and Stop bound the rows.
				oRows = EmployeeLeave.History(m_oGlobal.Connection, new NullableID(), LeaveFilterPeriod.Start, LeaveFilterPeriod.Stop, 0, false);
			}
			finally
			{
				m_oGlobal.Connection.Close();
			}
			ctlLeave.ShowRows(oRows, "Employee", "Date", "Until", "Kind", "Type", "Hours", "Note");
		}

		private void OpenPerson(object sender, EventArgs e)
		{
			// CurrentRow is null when the grid has no rows, and then nothing is opened.
			DataRow oRow = ctlLeave.CurrentRow;
			if (oRow != null)
			{
				m_fnOpenPersonLeave(Convert.ToInt32(oRow["PersonID"]));
			}
		}

		private void cboPeriod_SelectedIndexChanged(object sender, EventArgs e)
		{
			Requery();
		}

		/// <summary>
		/// Only hides the grid, unless the main window is closing.
		/// </summary>
		private void frmLeaveMonster_Closing(object sender, CancelEventArgs e)
		{
			// Closing is cancelled and the form hidden for every reason except MdiFormClosing, so
			// the form outlives a user close and Show can reuse it.
			if (!(e is FormClosingEventArgs && ((FormClosingEventArgs) e).CloseReason == CloseReason.MdiFormClosing))
			{
				e.Cancel = true;
				Hide();
			}
		}

		private void InitializeComponent()
		{
			this.pnlTop = new Panel();
			this.lblPeriod = new Label();
			this.cboPeriod = new ComboBox();
			this.btnOpen = new Button();
			this.ctlLeave = new ctlLeaveList();
			this.pnlTop.SuspendLayout();
			this.SuspendLayout();
			this.lblPeriod.Location = new System.Drawing.Point(8, 10);
			this.lblPeriod.Size = new System.Drawing.Size(48, 16);
			this.lblPeriod.Text = "Pe&riod:";
			this.cboPeriod.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboPeriod.Location = new System.Drawing.Point(56, 6);
			this.cboPeriod.Name = "cboPeriod";
			this.cboPeriod.Size = new System.Drawing.Size(140, 21);
			this.cboPeriod.TabIndex = 0;
			this.cboPeriod.SelectedIndexChanged += new EventHandler(this.cboPeriod_SelectedIndexChanged);
			this.btnOpen.Location = new System.Drawing.Point(212, 5);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(100, 23);
			this.btnOpen.TabIndex = 1;
			this.btnOpen.Text = "&Open Person";
			this.btnOpen.Click += new EventHandler(this.OpenPerson);
			this.pnlTop.Controls.AddRange(new Control[] { this.lblPeriod, this.cboPeriod, this.btnOpen });
			this.pnlTop.Dock = DockStyle.Top;
			this.pnlTop.Height = 34;
			this.ctlLeave.Dock = DockStyle.Fill;
			this.ctlLeave.Name = "ctlLeave";
			this.ctlLeave.TabIndex = 2;
			this.ctlLeave.DataGrid.DoubleClick += new EventHandler(this.OpenPerson);
			this.ClientSize = new System.Drawing.Size(640, 400);
			this.Controls.Add(this.ctlLeave);
			this.Controls.Add(this.pnlTop);
			this.Name = "frmLeaveMonster";
			this.Text = "Leave Grid";
			this.FormClosing += new FormClosingEventHandler(this.frmLeaveMonster_Closing);
			this.pnlTop.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
