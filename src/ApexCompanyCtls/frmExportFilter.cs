/*
 * Fills five criterion combos before showing: slot 0 with managers, then one for each lookup
 * table. Each combo also has an "(Any)" item with value 0. On OK every selection becomes a
 * NullableID, and the active combo becomes a TriState. These go to BAMUtilities.Batch, whose
 * result is kept as BatchID.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseClasses;
using ApexBaseCtls;
using ApexBOs;

namespace ApexCompanyCtls
{
	/// <summary>
	/// Picks the people for an export: the employees of a manager, department, division, shift
	/// and location, active or not (each "(Any)" matches all). On OK, BatchID is the batch that
	/// holds them.
	/// </summary>
	public class frmExportFilter : System.Windows.Forms.Form
	{
		private ctlAxCombo[] m_rgCriteria;
		private ctlAxCombo cboActive;
		private Button btnOK;
		private Button btnCancel;
		private SqlConnection m_oConnection;
		private int m_iBatchID;

		public frmExportFilter()
		{
			InitializeComponent();
		}

		public int BatchID
		{
			get { return m_iBatchID; }
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, int exportID)
		{
			m_oConnection = connection;
			m_oConnection.Open();
			try
			{
				m_rgCriteria[0].AddItems(Employees.ListManagers(m_oConnection));
				string[] rgTables = new string[] {"Departments", "Divisions", "Shifts", "Locations"};
				for (int i = 0; i < rgTables.Length; i++)
				{
					// The offset of 1 skips the manager slot, so this table order must match the
					// label order in InitializeComponent.
					m_rgCriteria[i + 1].AddItems(Lookups.List(m_oConnection, rgTables[i]));
				}
			}
			finally
			{
				m_oConnection.Close();
			}
			return base.ShowDialog(owner);
		}

		private NullableID Criterion(int index)
		{
			int nID = m_rgCriteria[index].SelectedInt;
			// A selection of 0 is the "(Any)" item, so nID == 0 goes in as the first argument.
			return new NullableID(nID == 0, nID);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			m_oConnection.Open();
			try
			{
				// Active combo values map as follows: 0 gives an empty TriState, 1 gives
				// TriState(true) and 2 gives TriState(false).
				m_iBatchID = BAMUtilities.Batch(m_oConnection, Criterion(0), false, new NullableID(), Criterion(1), Criterion(2), Criterion(3), Criterion(4),
					cboActive.SelectedInt == 0 ? new TriState() : new TriState(cboActive.SelectedInt == 1));
			}
			finally
			{
				m_oConnection.Close();
			}
			// Set only after Batch returns; if Batch throws, the dialog stays open and BatchID
			// keeps its old value.
			DialogResult = DialogResult.OK;
		}

		private void InitializeComponent()
		{
			string[] rgLabels = new string[] {"&Manager:", "&Department:", "D&ivision:", "&Shift:", "&Location:", "&Employees:"};
			m_rgCriteria = new ctlAxCombo[5];
			this.cboActive = new ctlAxCombo();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			for (int i = 0; i < rgLabels.Length; i++)
			{
				ctlAxCombo oCombo = i < 5 ? m_rgCriteria[i] = new ctlAxCombo() : this.cboActive;
				Label oLabel = new Label();
				oLabel.Location = new System.Drawing.Point(8, 12 + i * 28);
				oLabel.Size = new System.Drawing.Size(80, 16);
				oLabel.Text = rgLabels[i];
				oCombo.AddItem(i < 5 ? "(Any)" : "Active and inactive", 0);
				oCombo.Location = new System.Drawing.Point(92, 8 + i * 28);
				oCombo.Name = "cbo" + rgLabels[i].Replace("&", "").TrimEnd(':');
				oCombo.SelectedIndex = 0;
				oCombo.Size = new System.Drawing.Size(200, 21);
				oCombo.TabIndex = i;
				this.Controls.Add(oLabel);
				this.Controls.Add(oCombo);
			}
			this.cboActive.AddItem("Active", 1);
			this.cboActive.AddItem("Inactive", 2);
			this.cboActive.SelectedIndex = 1;
			this.btnOK.Location = new System.Drawing.Point(136, 180);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(217, 180);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "Cancel";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(302, 212);
			this.Controls.AddRange(new Control[] {this.btnOK, this.btnCancel});
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmExportFilter";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Which People to Export";
			this.ResumeLayout(false);
		}
	}
}
