/*
 * Runs a people-search dialog that is kept and reused. The three-argument Show hands in a SQL
 * connection, the search mode and a callback that takes a person ID. The List button checks the
 * search fields, opens the connection only around People.Find and fills the list. A double-click
 * hides the dialog and passes the row's stored ID to the callback. ShowAdvanced swaps the two
 * overlapping panels and sets the flag that picks which Find overload runs. Closing is cancelled,
 * so the form lasts until something disposes it.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace InstantHR
{
	/// <summary>
	/// Search dialog that is kept alive and reused. Closing only hides it, and the chosen person is
	/// passed back through the callback.
	/// </summary>
	public class frmPersonFind : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnFind;
		private System.Windows.Forms.ColumnHeader colSSN;
		private System.Windows.Forms.ColumnHeader colDOB;
		private System.Windows.Forms.ColumnHeader colRoles;
		private bool m_fShowAdvanced;
		private System.Windows.Forms.ListView lvPeople;
		private System.Windows.Forms.ColumnHeader colName;
		/// <summary>
		/// Opened only around the Find call in btnFind_Click, so the three-argument Show must have
		/// set it before the first search.
		/// </summary>
		private System.Data.SqlClient.SqlConnection m_oConnection;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblTip;
		/// <summary>
		/// Callback that receives the selected person's ID on double-click; each Show call replaces
		/// it.
		/// </summary>
		private IntDelegate m_fnShowPerson;
		private System.Windows.Forms.Panel pnlSimple;
		protected System.Windows.Forms.Label label2;
		protected System.Windows.Forms.TextBox txtLast;
		protected System.Windows.Forms.Label label1;
		protected System.Windows.Forms.TextBox txtFirst;
		private System.Windows.Forms.Panel pnlAdvanced;
		protected System.Windows.Forms.Label label4;
		private System.Windows.Forms.DateTimePicker dtpDOB;
		protected System.Windows.Forms.Label label3;
		protected System.Windows.Forms.TextBox txtSSN;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnSimple;
		private System.Windows.Forms.Button btnAdvanced;
		private string m_tTipText;

		private System.ComponentModel.Container components = null;

		public frmPersonFind()
		{
			this.InitializeComponent();
			// Keep the designer tip text so it can be put back after the "only 50 listed" message
			// replaces it.
			this.m_tTipText = this.lblTip.Text;
		}

		/// <summary>
		/// Keeps the connection and search mode from an earlier call to the three-argument
		/// overload, which must have run first.
		/// </summary>
		public void Show( IntDelegate fnShowPerson )
		{
			this.m_fnShowPerson = fnShowPerson;
			// With no arguments this resolves to the inherited Form.Show, not back to this
			// overload.
			this.Show();
		}

		/// <summary>
		/// Resets the birth-date filter and stores the connection, mode and callback before
		/// showing. The name and SSN boxes and the last result list stay as they were.
		/// </summary>
		public void Show( SqlConnection connection, bool showAdvanced, IntDelegate fnShowPerson )
		{
			// Start with the date unchecked so birth date is not a search criterion until the user
			// ticks it.
			this.dtpDOB.Value = DateTime.Today;
			this.dtpDOB.Checked = false;
			this.ShowAdvanced = showAdvanced;
			this.m_oConnection = connection;
			this.m_fnShowPerson = fnShowPerson;
			this.Show();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Besides layout, this ties Enter to btnFind through AcceptButton and Esc to btnClose
		/// through CancelButton. It also hooks Closing, so the close box only hides the form.
		/// </summary>
		private void InitializeComponent()
		{
			this.lvPeople = new System.Windows.Forms.ListView();
			this.colName = new System.Windows.Forms.ColumnHeader();
			this.colDOB = new System.Windows.Forms.ColumnHeader();
			this.colSSN = new System.Windows.Forms.ColumnHeader();
			this.colRoles = new System.Windows.Forms.ColumnHeader();
			this.btnFind = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.lblTip = new System.Windows.Forms.Label();
			this.pnlSimple = new System.Windows.Forms.Panel();
			this.btnAdvanced = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.txtLast = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtFirst = new System.Windows.Forms.TextBox();
			this.pnlAdvanced = new System.Windows.Forms.Panel();
			this.btnSimple = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.dtpDOB = new System.Windows.Forms.DateTimePicker();
			this.label3 = new System.Windows.Forms.Label();
			this.txtSSN = new System.Windows.Forms.TextBox();
			this.pnlSimple.SuspendLayout();
			this.pnlAdvanced.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvPeople
			// 
			this.lvPeople.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					   this.colName,
																					   this.colDOB,
																					   this.colSSN,
																					   this.colRoles});
			this.lvPeople.FullRowSelect = true;
			this.lvPeople.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvPeople.HideSelection = false;
			this.lvPeople.Location = new System.Drawing.Point(8, 112);
			this.lvPeople.Name = "lvPeople";
			this.lvPeople.Size = new System.Drawing.Size(408, 128);
			this.lvPeople.TabIndex = 11;
			this.lvPeople.View = System.Windows.Forms.View.Details;
			this.lvPeople.DoubleClick += new System.EventHandler(this.lvPeople_DoubleClick);
			// 
			// colName
			// 
			this.colName.Text = "Name";
			this.colName.Width = 120;
			// 
			// colDOB
			// 
			this.colDOB.Text = "DOB";
			this.colDOB.Width = 90;
			// 
			// colSSN
			// 
			this.colSSN.Text = "SSN";
			this.colSSN.Width = 90;
			// 
			// colRoles
			// 
			this.colRoles.Text = "Roles";
			this.colRoles.Width = 100;
			// 
			// btnFind
			// 
			this.btnFind.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnFind.Location = new System.Drawing.Point(320, 80);
			this.btnFind.Name = "btnFind";
			this.btnFind.Size = new System.Drawing.Size(96, 24);
			this.btnFind.TabIndex = 10;
			this.btnFind.Text = "Lis&t";
			this.btnFind.Click += new System.EventHandler(this.btnFind_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(320, 248);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(96, 24);
			this.btnClose.TabIndex = 12;
			this.btnClose.Text = "&Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblTip
			// 
			this.lblTip.Location = new System.Drawing.Point(8, 248);
			this.lblTip.Name = "lblTip";
			this.lblTip.Size = new System.Drawing.Size(284, 16);
			this.lblTip.TabIndex = 71;
			this.lblTip.Text = "To open a person, double-click him in the list above.";
			this.lblTip.Visible = false;
			// 
			// pnlSimple
			// 
			this.pnlSimple.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.btnAdvanced,
																					this.label5});
			this.pnlSimple.Location = new System.Drawing.Point(8, 64);
			this.pnlSimple.Name = "pnlSimple";
			this.pnlSimple.Size = new System.Drawing.Size(312, 40);
			this.pnlSimple.TabIndex = 5;
			// 
			// btnAdvanced
			// 
			this.btnAdvanced.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAdvanced.Location = new System.Drawing.Point(208, 16);
			this.btnAdvanced.Name = "btnAdvanced";
			this.btnAdvanced.Size = new System.Drawing.Size(96, 24);
			this.btnAdvanced.TabIndex = 81;
			this.btnAdvanced.Text = "&Advanced >>";
			this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
			// 
			// label5
			// 
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(208, 32);
			this.label5.TabIndex = 79;
			this.label5.Text = "To find a person, type the first two letters of his last name and click LIST.";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(32, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(68, 19);
			this.label2.TabIndex = 2;
			this.label2.Text = "&Last Name";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtLast
			// 
			this.txtLast.Location = new System.Drawing.Point(104, 32);
			this.txtLast.MaxLength = 50;
			this.txtLast.Name = "txtLast";
			this.txtLast.Size = new System.Drawing.Size(208, 20);
			this.txtLast.TabIndex = 3;
			this.txtLast.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(32, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "&First Name";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFirst
			// 
			this.txtFirst.Location = new System.Drawing.Point(104, 8);
			this.txtFirst.MaxLength = 50;
			this.txtFirst.Name = "txtFirst";
			this.txtFirst.Size = new System.Drawing.Size(208, 20);
			this.txtFirst.TabIndex = 1;
			this.txtFirst.Text = "";
			// 
			// pnlAdvanced
			// 
			this.pnlAdvanced.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.btnSimple,
																					  this.label4,
																					  this.dtpDOB,
																					  this.label3,
																					  this.txtSSN});
			this.pnlAdvanced.Location = new System.Drawing.Point(24, 56);
			this.pnlAdvanced.Name = "pnlAdvanced";
			this.pnlAdvanced.Size = new System.Drawing.Size(296, 49);
			this.pnlAdvanced.TabIndex = 4;
			// 
			// btnSimple
			// 
			this.btnSimple.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnSimple.Location = new System.Drawing.Point(192, 24);
			this.btnSimple.Name = "btnSimple";
			this.btnSimple.Size = new System.Drawing.Size(96, 24);
			this.btnSimple.TabIndex = 8;
			this.btnSimple.Text = "&Simple <<";
			this.btnSimple.Click += new System.EventHandler(this.btnSimple_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 24);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(73, 22);
			this.label4.TabIndex = 6;
			this.label4.Text = "&Date of Birth";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dtpDOB
			// 
			this.dtpDOB.CustomFormat = "M/d/yy ddd";
			this.dtpDOB.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtpDOB.Location = new System.Drawing.Point(80, 24);
			this.dtpDOB.Name = "dtpDOB";
			this.dtpDOB.ShowCheckBox = true;
			this.dtpDOB.Size = new System.Drawing.Size(104, 20);
			this.dtpDOB.TabIndex = 7;
			this.dtpDOB.Value = new System.DateTime(2003, 12, 9, 0, 0, 0, 0);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(68, 20);
			this.label3.TabIndex = 4;
			this.label3.Text = "&SSN";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtSSN
			// 
			this.txtSSN.Location = new System.Drawing.Point(80, 0);
			this.txtSSN.MaxLength = 50;
			this.txtSSN.Name = "txtSSN";
			this.txtSSN.Size = new System.Drawing.Size(208, 20);
			this.txtSSN.TabIndex = 5;
			this.txtSSN.Text = "";
			// 
			// frmPersonFind
			// 
			this.AcceptButton = this.btnFind;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(426, 279);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnlAdvanced,
																		  this.pnlSimple,
																		  this.label2,
																		  this.txtLast,
																		  this.label1,
																		  this.txtFirst,
																		  this.lblTip,
																		  this.btnClose,
																		  this.btnFind,
																		  this.lvPeople});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPersonFind";
			this.ShowInTaskbar = false;
			this.Text = "People Search";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmPersonFind_Closing);
			this.pnlSimple.ResumeLayout(false);
			this.pnlAdvanced.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	
		public bool ShowAdvanced
		{
			get
			{
				return this.m_fShowAdvanced;
			}
			set
			{
				// The two panels share the same area, so both visibility changes are applied in
				// one layout pass.
				this.SuspendLayout();
				this.pnlAdvanced.Visible = value;
				this.pnlSimple.Visible = !value;
				this.ResumeLayout();
				this.m_fShowAdvanced = value;
			}
		}
	
		/// <summary>
		/// Validates, queries and then fills the list, in that order. A blank search returns before
		/// the connection is touched. The list is cleared before the query, so a failed query
		/// leaves it empty.
		/// </summary>
		private void btnFind_Click(object sender, System.EventArgs e)
		{
			// Bitwise OR of the two lengths is zero only when both are empty; for example, 0 | 3 =
			// 3.
			bool fBlank = (this.txtFirst.Text.Length | this.txtLast.Text.Length)==0;
			if( this.m_fShowAdvanced )
			{
				// In advanced mode, an SSN or a ticked birth date alone is enough to search.
				if(fBlank)
				{
					fBlank = (this.txtSSN.Text.Length == 0) && (!this.dtpDOB.Checked);
				}
			}

			if( fBlank )
			{
				MessageBox.Show(this, "Enter part of the person's name and click LIST.",
					"Nothing Selected", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				return;
			}

			this.lvPeople.Items.Clear();
			// The connection is open only for the query. The finally block closes it and
			// re-enables the button even if Find throws; a failed open leaves it enabled.
			this.m_oConnection.Open();
			this.btnFind.Enabled = false;

			PersonFindItem [] aFindItem;
			try
			{
				if ( this.m_fShowAdvanced )
				{
					// Passes true when the date box is unticked.
					aFindItem = People.Find(this.m_oConnection, this.txtFirst.Text,
						this.txtLast.Text, this.txtSSN.Text, !this.dtpDOB.Checked, dtpDOB.Value);
				}
				else
				{
					aFindItem = People.Find(this.m_oConnection, this.txtFirst.Text,
						this.txtLast.Text);
				}
			}
			finally
			{
				this.m_oConnection.Close();
				this.btnFind.Enabled = true;
			}
				
			// Both try branches assign aFindItem, and an exception from Find leaves the method, so
			// it is set here. For example, 0 items hides the tip, 12 items restores the designer
			// tip, and 50 items shows the capped message.
			if(aFindItem.Length == 0)
			{
				this.lblTip.Visible = false;
				StandardMsgs.NothingMatched(this);
				return;
			}
			else if( aFindItem.Length >= 50 )
			{
				// A count of 50 or more is taken to mean the results were capped.
				this.lblTip.Text = "More people matched but only 50 are listed.";
			}
			else
			{
				this.lblTip.Text = this.m_tTipText;
			}

			// Layout is suspended while rows are added and resumed in finally, even if a row
			// throws.
			this.SuspendLayout();
			
			try
			{
				this.lblTip.Visible = true;
				ListViewItem lviPerson;
				foreach( PersonFindItem oPerson in aFindItem )
				{
					// Sub-items must follow the designer column order: Name, DOB, SSN, Roles.
					lviPerson = new ListViewItem(oPerson.ListAs);
					// An item with no birth date shows a blank instead of a date.
					lviPerson.SubItems.Add(oPerson.DOBIsNull ? " " : oPerson.DOB.ToShortDateString());
					lviPerson.SubItems.Add(oPerson.SSN);
					lviPerson.SubItems.Add(oPerson.Roles);
					// The person ID is stored here and read back as an int on double-click.
					lviPerson.Tag = oPerson.PersonID;
					this.lvPeople.Items.Add(lviPerson);
				}
			}
			finally
			{
				this.ResumeLayout();
			}
		}

		/// <summary>
		/// Nothing happens when nothing is selected. Only the first selected item is used, and the
		/// int cast relies on the Tag set in btnFind_Click.
		/// </summary>
		private void lvPeople_DoubleClick(object sender, System.EventArgs e)
		{
			if(this.lvPeople.SelectedItems.Count > 0)
			{
				ListViewItem lvi = this.lvPeople.SelectedItems[0];
				int iPersonID = (int)lvi.Tag;
				// Hide first so this TopMost dialog does not stay over the record being opened.
				this.Hide();
				m_fnShowPerson(iPersonID);
			}
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Hiding keeps the instance and its results for the next Show, the same as cancelling
			// Closing.
			this.Hide();
		}

		private void frmPersonFind_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancel the close so the instance and its last results survive for the next Show.
			e.Cancel = true;
			this.Hide();
		}

		private void btnAdvanced_Click(object sender, System.EventArgs e)
		{
			this.ShowAdvanced = true;
		}

		private void btnSimple_Click(object sender, System.EventArgs e)
		{
			this.ShowAdvanced = false;
		}
	}
}
