using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;
using ApexHRClasses;

namespace ApexReports
{
	/// <summary>
	/// The one filter dialog of the reports. A subclass gives its title and the common fields it
	/// shows (a person, a period from/to, a month, a year, the organization), adds its own with
	/// AddField, and gives its Sql, which gets every field as a parameter (see Args). Preview runs
	/// the report: it shows in the viewer and the dialog closes, or, when no row matched, the
	/// empty message shows and the dialog stays open. A report that shapes its rows overrides Run.
	/// </summary>
	public class frmReportFilter : System.Windows.Forms.Form
	{
		protected ctlAxCombo cboPerson;
		protected DateTimePicker dtpFrom;
		protected DateTimePicker dtpTo;
		protected ctlAxCombo cboMonth;
		protected NumericUpDown nudYear;
		private ctlAxCombo cboManager;
		private ctlAxCombo cboDepartment;
		private ctlAxCombo cboDivision;
		private ctlAxCombo cboShift;
		private ctlAxCombo cboLocation;
		private Panel pnlButtons;
		private Button btnPreview;
		private Button btnCancel;
		/// <summary>
		/// The rows of fields, top to bottom; each is a Panel whose Tag is its FilterFieldsEnum.
		/// </summary>
		private ArrayList m_rgRows = new ArrayList();
		private FilterFieldsEnum m_eFields;
		private IWin32Window m_oOwner;
		protected SqlConnection m_oConnection;
		protected NullableID m_oPersonID = new NullableID();

		public frmReportFilter() : this("Report", FilterFieldsEnum.None)
		{
		}

		protected frmReportFilter(string title, FilterFieldsEnum fields)
		{
			m_eFields = fields;
			InitializeComponent();
			Text = title;
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection)
		{
			m_oOwner = owner;
			m_oConnection = connection;
			m_oConnection.Open();
			try
			{
				LoadChoices();
			}
			finally
			{
				m_oConnection.Close();
			}
			return base.ShowDialog(owner);
		}

		/// <summary>
		/// Shows the rows of the fields shown, top to bottom, the buttons under them.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			int iTop = 8;
			foreach (Panel oRow in m_rgRows)
			{
				oRow.Visible = (m_eFields & (FilterFieldsEnum) oRow.Tag) != 0 || (FilterFieldsEnum) oRow.Tag == FilterFieldsEnum.None;
				oRow.Top = iTop;
				iTop += oRow.Visible ? oRow.Height : 0;
			}
			pnlButtons.Top = iTop + 4;
			ClientSize = new System.Drawing.Size(pnlButtons.Width, pnlButtons.Bottom + 4);
			base.OnLoad(e);
		}

		/// <summary>
		/// Opens with the person selected, where one is given.
		/// </summary>
		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, NullableID personID)
		{
			m_oPersonID = personID;
			return ShowDialog(owner, connection);
		}

		/// <summary>
		/// The employees of the organization fields; every one when they say (All).
		/// </summary>
		public EmployeeOrgFilter GetEmployeeOrgFilter()
		{
			EmployeeOrgFilter oFilter = new EmployeeOrgFilter();
			oFilter.ManagerID = frmTabularReportFilter.SelectedID(cboManager);
			oFilter.DepartmentID = frmTabularReportFilter.SelectedID(cboDepartment);
			oFilter.DivisionID = frmTabularReportFilter.SelectedID(cboDivision);
			oFilter.ShiftID = frmTabularReportFilter.SelectedID(cboShift);
			oFilter.LocationID = frmTabularReportFilter.SelectedID(cboLocation);
			return oFilter;
		}

		/// <summary>
		/// The person selected (null when none is).
		/// </summary>
		protected NullableID PersonID
		{
			get { return frmTabularReportFilter.SelectedID(cboPerson); }
		}

		/// <summary>
		/// The report's query. Its parameters: @PersonID; @From and @To, the period, its last day
		/// whole (Date BETWEEN @From AND @To); @YearStart and @YearEnd, the year's first day and the
		/// next year's (Date &gt;= @YearStart AND Date &lt; @YearEnd); @MonthStart and @MonthEnd,
		/// the same for the month of that year; and those of EmployeeOrgFilter.Where (People p).
		/// </summary>
		protected virtual string Sql
		{
			get { return ""; }
		}

		/// <summary>
		/// The report's title: the dialog's, with the person, period, month and year where shown.
		/// </summary>
		protected virtual string ReportTitle
		{
			get
			{
				string tTitle = Text;
				if ((m_eFields & FilterFieldsEnum.Person) != 0)
				{
					tTitle += ": " + cboPerson.Text;
				}
				if ((m_eFields & FilterFieldsEnum.Period) != 0)
				{
					tTitle += ", " + dtpFrom.Value.ToShortDateString() + " to " + dtpTo.Value.ToShortDateString();
				}
				if ((m_eFields & FilterFieldsEnum.Month) != 0)
				{
					tTitle += ", " + cboMonth.Text;
				}
				if ((m_eFields & FilterFieldsEnum.Year) != 0)
				{
					tTitle += ((m_eFields & FilterFieldsEnum.Month) != 0 ? " " : ", ") + nudYear.Value;
				}
				return tTitle;
			}
		}

		/// <summary>
		/// Fills the fields' choices; the connection is open. A subclass with its own choices
		/// fills them here too.
		/// </summary>
		protected virtual void LoadChoices()
		{
			if ((m_eFields & FilterFieldsEnum.Person) != 0)
			{
				cboPerson.AddItems(Employees.List(m_oConnection, ListEmployeesEvenWhenInactiveEnum.EvenWhenInactive));
				cboPerson.SelectedInt = m_oPersonID.IsNull ? 0 : m_oPersonID.ID;
			}
			if ((m_eFields & FilterFieldsEnum.Organization) != 0)
			{
				frmTabularReportFilter.Fill(cboManager, Employees.ListManagers(m_oConnection), new NullableID());
				frmTabularReportFilter.Fill(cboDepartment, Departments.ListAsListItems(m_oConnection), new NullableID());
				frmTabularReportFilter.Fill(cboDivision, Divisions.List(m_oConnection), new NullableID());
				frmTabularReportFilter.Fill(cboShift, Shifts.ListAsItems(m_oConnection), new NullableID());
				frmTabularReportFilter.Fill(cboLocation, Locations.ListAsListItems(m_oConnection), new NullableID());
			}
		}

		/// <summary>
		/// Runs the report on the filter; the connection is closed.
		/// </summary>
		protected virtual ReportBase Run()
		{
			return Query(Sql);
		}

		/// <summary>
		/// Runs what Preview does: overridden by a filter whose caller makes the report.
		/// </summary>
		protected virtual void Preview()
		{
			ReportBase oReport = Run();
			if (oReport.Show(oReport.IsEmpty ? this : m_oOwner))
			{
				Close();
			}
		}

		/// <summary>
		/// A plain report of the query, given Args and the extra pairs of name and value.
		/// </summary>
		protected ReportBase Query(string sql, params object[] extra)
		{
			ReportBase oReport = new ReportBase(ReportTitle);
			oReport.Run(Table(sql, extra));
			return oReport;
		}

		/// <summary>
		/// The rows of the query, given Args and the extra pairs, as read (dates as DateTime).
		/// </summary>
		protected DataTable Table(string sql, params object[] extra)
		{
			m_oConnection.Open();
			try
			{
				return Data.Table(m_oConnection, sql, Args(extra));
			}
			finally
			{
				m_oConnection.Close();
			}
		}

		/// <summary>
		/// Every field's value as Data's pairs of name and value, then the extra pairs.
		/// </summary>
		protected object[] Args(params object[] extra)
		{
			DateTime dtYear = new DateTime((int) nudYear.Value, 1, 1);
			DateTime dtMonth = dtYear.AddMonths(cboMonth.SelectedInt - 1);
			ArrayList rgArgs = new ArrayList(new object[] { "@PersonID", PersonID, "@From", dtpFrom.Value.Date, "@To", dtpTo.Value.Date.AddDays(1).AddSeconds(-1),
				"@YearStart", dtYear, "@YearEnd", dtYear.AddYears(1), "@MonthStart", dtMonth, "@MonthEnd", dtMonth.AddMonths(1) });
			rgArgs.AddRange(GetEmployeeOrgFilter().Args());
			rgArgs.AddRange(extra);
			return rgArgs.ToArray();
		}

		/// <summary>
		/// Sets the period from a named one (this week, last month, all...).
		/// </summary>
		protected void SetPeriod(PeriodOptionEnum period)
		{
			foreach (PeriodOption oOption in PeriodOption.Standard())
			{
				if (oOption.Option == period)
				{
					// All dates are shown as the widest span the date fields take.
					dtpFrom.Value = oOption.Start < new DateTime(1900, 1, 1) ? new DateTime(1900, 1, 1) : oOption.Start;
					dtpTo.Value = oOption.Stop > new DateTime(2099, 12, 31) ? new DateTime(2099, 12, 31) : oOption.Stop;
				}
			}
		}

		/// <summary>
		/// Adds a row of the subclass's own under the common fields: a label and a field.
		/// </summary>
		protected void AddField(string label, Control field)
		{
			AddRow(label, field, FilterFieldsEnum.None);
		}

		private Panel AddRow(string label, Control field, FilterFieldsEnum tag)
		{
			Label oLabel = new Label();
			oLabel.Location = new System.Drawing.Point(8, 4);
			oLabel.Size = new System.Drawing.Size(104, 16);
			oLabel.Text = label;
			field.Location = new System.Drawing.Point(120, 0);
			field.Width = 216;
			Panel oRow = new Panel();
			oRow.Size = new System.Drawing.Size(344, Math.Max(28, field.Height + 6));
			oRow.Tag = tag;
			oRow.Controls.AddRange(new Control[] { oLabel, field });
			m_rgRows.Add(oRow);
			Controls.Add(oRow);
			return oRow;
		}

		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			Preview();
		}

		private void InitializeComponent()
		{
			this.cboPerson = new ApexBaseCtls.ctlAxCombo();
			this.dtpFrom = new System.Windows.Forms.DateTimePicker();
			this.dtpTo = new System.Windows.Forms.DateTimePicker();
			this.cboMonth = new ApexBaseCtls.ctlAxCombo();
			this.nudYear = new System.Windows.Forms.NumericUpDown();
			this.cboManager = new ApexBaseCtls.ctlAxCombo();
			this.cboDepartment = new ApexBaseCtls.ctlAxCombo();
			this.cboDivision = new ApexBaseCtls.ctlAxCombo();
			this.cboShift = new ApexBaseCtls.ctlAxCombo();
			this.cboLocation = new ApexBaseCtls.ctlAxCombo();
			this.pnlButtons = new System.Windows.Forms.Panel();
			this.btnPreview = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// cboPerson
			// 
			this.cboPerson.Name = "cboPerson";
			// 
			// dtpFrom, dtpTo: this year
			// 
			this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpFrom.Name = "dtpFrom";
			this.dtpFrom.Value = new DateTime(DateTime.Today.Year, 1, 1);
			this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpTo.Name = "dtpTo";
			this.dtpTo.Value = new DateTime(DateTime.Today.Year, 12, 31);
			// 
			// cboMonth: this month
			// 
			this.cboMonth.Name = "cboMonth";
			for (int i = 1; i <= 12; i++)
			{
				this.cboMonth.AddItem(CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(i), i);
			}
			this.cboMonth.SelectedInt = DateTime.Today.Month;
			// 
			// nudYear: this year
			// 
			this.nudYear.Maximum = 2099;
			this.nudYear.Minimum = 1900;
			this.nudYear.Name = "nudYear";
			this.nudYear.Value = DateTime.Today.Year;
			// 
			// the organization
			// 
			this.cboManager.Name = "cboManager";
			this.cboDepartment.Name = "cboDepartment";
			this.cboDivision.Name = "cboDivision";
			this.cboShift.Name = "cboShift";
			this.cboLocation.Name = "cboLocation";
			this.AddRow("&Employee:", this.cboPerson, FilterFieldsEnum.Person);
			this.AddRow("&From:", this.dtpFrom, FilterFieldsEnum.Period);
			this.AddRow("&To:", this.dtpTo, FilterFieldsEnum.Period);
			this.AddRow("&Month:", this.cboMonth, FilterFieldsEnum.Month);
			this.AddRow("&Year:", this.nudYear, FilterFieldsEnum.Year);
			this.AddRow("M&anager:", this.cboManager, FilterFieldsEnum.Organization);
			this.AddRow("&Department:", this.cboDepartment, FilterFieldsEnum.Organization);
			this.AddRow("D&ivision:", this.cboDivision, FilterFieldsEnum.Organization);
			this.AddRow("&Shift:", this.cboShift, FilterFieldsEnum.Organization);
			this.AddRow("&Location:", this.cboLocation, FilterFieldsEnum.Organization);
			// 
			// pnlButtons
			// 
			this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnPreview, this.btnCancel });
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(344, 36);
			// 
			// btnPreview
			// 
			this.btnPreview.Location = new System.Drawing.Point(136, 6);
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.Size = new System.Drawing.Size(96, 24);
			this.btnPreview.TabIndex = 0;
			this.btnPreview.Text = "&Preview";
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(240, 6);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(96, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			// 
			// frmReportFilter
			// 
			this.AcceptButton = this.btnPreview;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(344, 80);
			this.Controls.Add(this.pnlButtons);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmReportFilter";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
