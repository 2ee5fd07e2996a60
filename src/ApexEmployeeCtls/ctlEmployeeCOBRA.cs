/*
 * Shows and edits one employee's COBRA coverage: an editor for enrolment, qualifying event and
 * dates above a grid of continued benefits and their monthly premiums. Init must set the
 * connection before Requery, which opens and closes it to read the coverage row, fills the fields
 * and reloads the grid. An edit in either child sets the dirty flag and raises DirtyRaised. Save
 * writes the fields only when the editor is dirty, then the grid, inside the caller's transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexEmployeeCtls
{
	/// <summary>
	/// The employee's COBRA continuation coverage (COBRA tab): whether the employee is enrolled,
	/// the qualifying event and its date, the coverage dates, and the benefits continued with
	/// their premiums a month.
	/// </summary>
	public class ctlEmployeeCOBRA : UserControl
	{
		private ctlAxEditor ctlFields;
		private ctlAxCombo cboEvent;
		private ctlBenefitChoices ctlContinued;
		private NullableID m_nEmployeeID = new NullableID();
		private bool m_fDirty;
		private SqlConnection m_oConnection;

		public event EventHandler DirtyRaised;

		public ctlEmployeeCOBRA()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The employee whose coverage is loaded; null when none is. Never null itself.
		/// </summary>
		public NullableID EmployeeID
		{
			get { return m_nEmployeeID; }
		}

		/// <summary>
		/// True once the user changed a value that is not yet saved; set false once saved.
		/// </summary>
		public bool Dirty
		{
			get { return m_fDirty; }
			set
			{
				// Only clearing reaches the children; setting true changes this control's flag
				// alone.
				if (!value)
				{
					ctlFields.Dirty = false;
					ctlContinued.Dirty = false;
				}
				m_fDirty = value;
			}
		}

		public void Init(SqlConnection connection)
		{
			m_oConnection = connection;
			ctlContinued.Init(connection);
		}

		public void SetPermission(ReadWriteEnum permission)
		{
			// Without Write the whole tab is disabled, the grid included.
			Enabled = (permission & ReadWriteEnum.Write) != 0;
		}

		/// <summary>
		/// Loads the employee's coverage; one not enrolled shows today's dates.
		/// </summary>
		public void Requery(int employeeID)
		{
			m_nEmployeeID.ID = employeeID;
			DataRow oRow;
			m_oConnection.Open();
			try
			{
				oRow = Benefits.SelectCOBRA(m_oConnection, employeeID);
			}
			finally
			{
				m_oConnection.Close();
			}
			// The enrolled tick comes from whether a coverage row exists, not from a column.
			ctlFields.Set("Enrolled", oRow != null);
			int nEvent = 0;
			// The event is stored as its text, so it is matched back to a combo key: "Death of the
			// employee" gives 3. No row or no match leaves 0.
			foreach (ListItem oEvent in cboEvent.Items)
			{
				if (oRow != null && oEvent.Text == Convert.ToString(oRow["QualifyingEvent"]))
				{
					nEvent = oEvent.Key;
				}
			}
			ctlFields.Set("QualifyingEvent", nEvent);
			ctlFields.Set("EventDate", oRow == null ? DateTime.Today : Convert.ToDateTime(oRow["EventDate"]));
			ctlFields.Set("CoverageBegins", oRow == null ? DateTime.Today : Convert.ToDateTime(oRow["CoverageBegins"]));
			ctlFields.Set("CoverageEnds", oRow == null ? DateTime.Today : Convert.ToDateTime(oRow["CoverageEnds"]));
			ctlContinued.Requery(employeeID);
			// Runs after the fields are filled, so the loaded values count as saved.
			Dirty = false;
		}

		/// <summary>
		/// Writes the coverage inside the caller's transaction.
		/// </summary>
		public void Save(SqlTransaction transaction)
		{
			if (ctlFields.Dirty)
			{
				// Passes the combo's text, the same form that Requery matches against.
				Benefits.UpdateCOBRA(transaction, m_nEmployeeID.ID, (bool) ctlFields.Get("Enrolled"), cboEvent.Text,
					(DateTime) ctlFields.Get("EventDate"), (DateTime) ctlFields.Get("CoverageBegins"), (DateTime) ctlFields.Get("CoverageEnds"));
			}
			ctlContinued.Save(transaction);
		}

		private void HandleDirty(object sender, EventArgs e)
		{
			m_fDirty = true;
			if (DirtyRaised != null)
			{
				DirtyRaised(this, EventArgs.Empty);
			}
		}

		private void InitializeComponent()
		{
			this.ctlFields = new ctlAxEditor();
			this.ctlContinued = new ctlBenefitChoices("EmployeeCOBRABenefits", "Continued", "Premium", "Premium/mo.", typeof(decimal));
			this.SuspendLayout();
			// 
			// ctlFields
			// 
			this.ctlFields.AddCheck("Enrolled", "Enrolled in COBRA");
			this.cboEvent = this.ctlFields.AddCombo("QualifyingEvent", "Qualifying event");
			this.cboEvent.Items.AddRange(new object[] {new ListItem(1, "Termination"), new ListItem(2, "Reduction in hours"), new ListItem(3, "Death of the employee"),
				new ListItem(4, "Divorce or legal separation"), new ListItem(5, "Medicare entitlement"), new ListItem(6, "Child no longer a dependent")});
			this.ctlFields.AddDate("EventDate", "Event date", false);
			this.ctlFields.AddDate("CoverageBegins", "Coverage begins", false);
			this.ctlFields.AddDate("CoverageEnds", "Coverage ends", false);
			this.ctlFields.Location = new System.Drawing.Point(0, 0);
			this.ctlFields.Name = "ctlFields";
			this.ctlFields.Size = new System.Drawing.Size(360, 109);
			this.ctlFields.TabIndex = 0;
			this.ctlFields.DirtyRaised += new EventHandler(this.HandleDirty);
			// 
			// ctlContinued
			// 
			this.ctlContinued.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.ctlContinued.Caption = "Benefits continued";
			this.ctlContinued.Location = new System.Drawing.Point(0, 116);
			this.ctlContinued.Name = "ctlContinued";
			this.ctlContinued.Size = new System.Drawing.Size(664, 246);
			this.ctlContinued.TabIndex = 1;
			this.ctlContinued.DirtyRaised += new EventHandler(this.HandleDirty);
			// 
			// ctlEmployeeCOBRA
			// 
			this.Controls.AddRange(new Control[] {this.ctlFields, this.ctlContinued});
			this.Name = "ctlEmployeeCOBRA";
			this.Size = new System.Drawing.Size(664, 362);
			this.ResumeLayout(false);
		}
	}
}
