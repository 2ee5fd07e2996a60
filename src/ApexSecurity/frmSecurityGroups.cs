/*
 * Adds a panel for the selected group to the inherited group list. The panel lists every
 * permission object and attribute with its rights, has four boxes for Read, Write, Create and
 * Delete, and holds the group's logins. ShowExtras loads a group's rights and logins when its row
 * is chosen. Choosing an object ticks the boxes, and ticking a box writes that object's full
 * rights straight to SecurityGroupPermissions. Logins are moved in and out of the group by setting
 * Logins.GroupID, and m_fLoading keeps ticks made by code from being saved.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBOs;
using ApexCompanyCtls;
using ApexHRClasses;

namespace ApexSecurity
{
	/// <summary>
	/// Edits the security groups: the list of groups, then for the selected group its Read,
	/// Write, Create and Delete rights on each object and person attribute, and the logins in it.
	/// A login in a group has the group's rights alone; a login in no group has every right.
	/// </summary>
	public class frmSecurityGroups : frmLookupList
	{
		private Panel pnlGroup;
		private Label lblRights;
		private ListView lvwRights;
		private CheckBox chkRead;
		private CheckBox chkWrite;
		private CheckBox chkCreate;
		private CheckBox chkDelete;
		private Label lblLogins;
		private ListBox lstLogins;
		private TextBox txtLogin;
		private Button btnAddLogin;
		private Button btnRemoveLogin;
		/// <summary>
		/// Read, Write, Create and Delete boxes in that order; each Tag holds the single flag 1
		/// &lt;&lt; its index.
		/// </summary>
		private CheckBox[] m_rgRights;
		private SqlConnection m_oConnection;
		/// <summary>
		/// ID of the group shown in the panel; every rights and login change goes to this group.
		/// </summary>
		private int m_iGroupID;
		/// <summary>
		/// True while lvwRights_SelectedIndexChanged sets the boxes, so chkRight_CheckedChanged
		/// ignores those changes.
		/// </summary>
		private bool m_fLoading;

		public frmSecurityGroups() : base("SecurityGroups", "Security Groups", null)
		{
			InitializeComponent();
			// Every value of the four permission enums becomes a row, with underscores shown as
			// spaces and its int value as the Tag, which is the ObjectID stored in
			// SecurityGroupPermissions.
			foreach (Type oEnum in new Type[] {typeof(PermissionObjectEnum), typeof(PermissionAttributeRWEnum), typeof(PermissionAttributeRWCDEnum), typeof(PermissionAttributeREnum)})
			{
				foreach (object oValue in Enum.GetValues(oEnum))
				{
					ListViewItem oItem = new ListViewItem(oValue.ToString().Replace("_", " "));
					// The second column holds the rights as ReadWriteCreateDeleteEnum text, which
					// lvwRights_SelectedIndexChanged parses back.
					oItem.SubItems.Add("");
					oItem.Tag = (int) oValue;
					lvwRights.Items.Add(oItem);
				}
			}
		}

		public DialogResult ShowDialog(IWin32Window owner, SqlConnection connection, ApexHelp help, UserSettings userSettings)
		{
			m_oConnection = connection;
			// The connection is kept first so that ShowExtras and the handlers have it; the base
			// dialog gets it too.
			return ShowDialog(owner, connection);
		}

		/// <summary>
		/// Shows the selected group's rights and logins.
		/// </summary>
		protected override void ShowExtras(DataRow row)
		{
			m_iGroupID = Convert.ToInt32(row["ID"]);
			pnlGroup.Enabled = true;
			// ObjectID to Rights for this group; an object with no row shows None.
			Hashtable oRights = new Hashtable();
			// The list selects a group it adds while the connection is still open.
			bool fOpen = m_oConnection.State == ConnectionState.Open;
			// Opened and closed only when it was closed on entry, so an open connection is left
			// open.
			if (!fOpen)
			{
				m_oConnection.Open();
			}
			try
			{
				foreach (DataRow oRow in Data.Table(m_oConnection, "SELECT ObjectID, Rights FROM SecurityGroupPermissions WHERE GroupID = @ID", "@ID", m_iGroupID).Rows)
				{
					// Keys are boxed ints, like the int boxed into each item's Tag, so ContainsKey
					// matches them by value.
					oRights[Convert.ToInt32(oRow["ObjectID"])] = Convert.ToInt32(oRow["Rights"]);
				}
				lstLogins.Items.Clear();
				lstLogins.Items.AddRange(Data.Strings(m_oConnection, "SELECT Login FROM Logins WHERE GroupID = @ID ORDER BY Login", "@ID", m_iGroupID));
			}
			finally
			{
				if (!fOpen)
				{
					m_oConnection.Close();
				}
			}
			foreach (ListViewItem oItem in lvwRights.Items)
			{
				// A missing row or a Rights of 0 shows None; the enum's text is what Enum.Parse
				// later reads back.
				oItem.SubItems[1].Text = ((ReadWriteCreateDeleteEnum) (oRights.ContainsKey(oItem.Tag) ? (int) oRights[oItem.Tag] : 0)).ToString();
			}
			// Refreshes the boxes for the object still selected, whose Rights text has just
			// changed.
			lvwRights_SelectedIndexChanged(null, EventArgs.Empty);
		}

		protected override void Deleting(SqlConnection connection, int id)
		{
			// Runs when the base list deletes a group: its permission rows are removed and its
			// logins are left in no group.
			Data.Execute(connection, "DELETE FROM SecurityGroupPermissions WHERE GroupID = @ID", "@ID", id);
			Data.Execute(connection, "UPDATE Logins SET GroupID = NULL WHERE GroupID = @ID", "@ID", id);
			// No group is shown after a delete, so the panel stays disabled until another row is
			// chosen.
			pnlGroup.Enabled = false;
		}

		private ListViewItem SelectedObject
		{
			get { return lvwRights.SelectedItems.Count == 0 ? null : lvwRights.SelectedItems[0]; }
		}

		/// <summary>
		/// Ticks the rights the group has on the selected object.
		/// </summary>
		private void lvwRights_SelectedIndexChanged(object sender, EventArgs e)
		{
			ListViewItem oItem = SelectedObject;
			// With no selection every box is cleared and disabled; otherwise the Rights column
			// text is parsed back into flags.
			ReadWriteCreateDeleteEnum eRights = oItem == null ? ReadWriteCreateDeleteEnum.None : (ReadWriteCreateDeleteEnum) Enum.Parse(typeof(ReadWriteCreateDeleteEnum), oItem.SubItems[1].Text);
			// Without this, each Checked change below would fire chkRight_CheckedChanged and save
			// rights that are only half set.
			m_fLoading = true;
			foreach (CheckBox oRight in m_rgRights)
			{
				oRight.Enabled = oItem != null;
				oRight.Checked = (eRights & (ReadWriteCreateDeleteEnum) oRight.Tag) != 0;
			}
			m_fLoading = false;
		}

		/// <summary>
		/// Saves the ticked rights of the group on the selected object.
		/// </summary>
		private void chkRight_CheckedChanged(object sender, EventArgs e)
		{
			ListViewItem oItem = SelectedObject;
			if (m_fLoading || oItem == null)
			{
				return;
			}
			// Rebuilds the whole set from all four boxes, so one click saves the object's full
			// rights.
			ReadWriteCreateDeleteEnum eRights = ReadWriteCreateDeleteEnum.None;
			foreach (CheckBox oRight in m_rgRights)
			{
				eRights |= oRight.Checked ? (ReadWriteCreateDeleteEnum) oRight.Tag : ReadWriteCreateDeleteEnum.None;
			}
			m_oConnection.Open();
			try
			{
				// Deleting and then inserting keeps one row per group and object, whether or not a
				// row existed before.
				Data.Execute(m_oConnection, "DELETE FROM SecurityGroupPermissions WHERE GroupID = @GroupID AND ObjectID = @ObjectID", "@GroupID", m_iGroupID, "@ObjectID", oItem.Tag);
				Data.Execute(m_oConnection, "INSERT INTO SecurityGroupPermissions (GroupID, ObjectID, Rights) VALUES (@GroupID, @ObjectID, @Rights)", "@GroupID", m_iGroupID, "@ObjectID", oItem.Tag, "@Rights", (int) eRights);
			}
			finally
			{
				m_oConnection.Close();
			}
			// Runs only after both statements succeed, so a failed write leaves the shown rights
			// unchanged.
			oItem.SubItems[1].Text = eRights.ToString();
		}

		/// <summary>
		/// Puts the login typed into the selected group, out of any other.
		/// </summary>
		private void btnAddLogin_Click(object sender, EventArgs e)
		{
			string tLogin = txtLogin.Text.Trim();
			if (tLogin.Length == 0)
			{
				ApexBaseCtls.StandardMsgs.Warn(this, "Type the login first.", this.Text);
				return;
			}
			m_oConnection.Open();
			try
			{
				// A zero result from the update means no Logins row has this login, so a new row
				// is added in the group.
				if (Data.Execute(m_oConnection, "UPDATE Logins SET GroupID = @GroupID WHERE Login = @Login", "@GroupID", m_iGroupID, "@Login", tLogin) == 0)
				{
					Data.Execute(m_oConnection, "INSERT INTO Logins (Login, GroupID) VALUES (@Login, @GroupID)", "@Login", tLogin, "@GroupID", m_iGroupID);
				}
			}
			finally
			{
				m_oConnection.Close();
			}
			txtLogin.Text = "";
			// A login already listed is not shown twice.
			if (!lstLogins.Items.Contains(tLogin))
			{
				lstLogins.Items.Add(tLogin);
			}
		}

		/// <summary>
		/// Takes the selected login out of the group: it then has every right.
		/// </summary>
		private void btnRemoveLogin_Click(object sender, EventArgs e)
		{
			if (lstLogins.SelectedItem == null)
			{
				return;
			}
			m_oConnection.Open();
			try
			{
				// Only GroupID is cleared; the Logins row stays.
				Data.Execute(m_oConnection, "UPDATE Logins SET GroupID = NULL WHERE Login = @Login", "@Login", lstLogins.SelectedItem);
			}
			finally
			{
				m_oConnection.Close();
			}
			lstLogins.Items.Remove(lstLogins.SelectedItem);
		}

		/// <summary>
		/// Each rights box takes its flag from its position: box i gets 1 &lt;&lt; i as both Tag
		/// and text, so the order of m_rgRights decides which flag each box saves.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlGroup = new Panel();
			this.lblRights = new Label();
			this.lvwRights = new ListView();
			this.chkRead = new CheckBox();
			this.chkWrite = new CheckBox();
			this.chkCreate = new CheckBox();
			this.chkDelete = new CheckBox();
			this.lblLogins = new Label();
			this.lstLogins = new ListBox();
			this.txtLogin = new TextBox();
			this.btnAddLogin = new Button();
			this.btnRemoveLogin = new Button();
			this.pnlGroup.SuspendLayout();
			this.SuspendLayout();
			this.lblRights.Location = new System.Drawing.Point(8, 8);
			this.lblRights.Size = new System.Drawing.Size(300, 16);
			this.lblRights.Text = "&Rights of the selected group:";
			this.lvwRights.Columns.Add("Object", 190, HorizontalAlignment.Left);
			this.lvwRights.Columns.Add("Rights", 120, HorizontalAlignment.Left);
			this.lvwRights.FullRowSelect = true;
			this.lvwRights.HideSelection = false;
			this.lvwRights.Location = new System.Drawing.Point(8, 28);
			this.lvwRights.MultiSelect = false;
			this.lvwRights.Name = "lvwRights";
			this.lvwRights.Size = new System.Drawing.Size(336, 200);
			this.lvwRights.TabIndex = 1;
			this.lvwRights.View = View.Details;
			this.lvwRights.SelectedIndexChanged += new EventHandler(this.lvwRights_SelectedIndexChanged);
			m_rgRights = new CheckBox[] {this.chkRead, this.chkWrite, this.chkCreate, this.chkDelete};
			for (int i = 0; i < m_rgRights.Length; i++)
			{
				ReadWriteCreateDeleteEnum eRight = (ReadWriteCreateDeleteEnum) (1 << i);
				m_rgRights[i].Location = new System.Drawing.Point(352, 28 + i * 24);
				m_rgRights[i].Name = "chk" + eRight;
				m_rgRights[i].Size = new System.Drawing.Size(80, 20);
				m_rgRights[i].TabIndex = 2 + i;
				m_rgRights[i].Tag = eRight;
				m_rgRights[i].Text = eRight.ToString();
				m_rgRights[i].CheckedChanged += new EventHandler(this.chkRight_CheckedChanged);
			}
			this.lblLogins.Location = new System.Drawing.Point(8, 236);
			this.lblLogins.Size = new System.Drawing.Size(300, 16);
			this.lblLogins.Text = "&Logins in the selected group:";
			this.lstLogins.Location = new System.Drawing.Point(8, 256);
			this.lstLogins.Name = "lstLogins";
			this.lstLogins.Size = new System.Drawing.Size(200, 72);
			this.lstLogins.TabIndex = 7;
			this.txtLogin.Location = new System.Drawing.Point(216, 256);
			this.txtLogin.Name = "txtLogin";
			this.txtLogin.Size = new System.Drawing.Size(128, 20);
			this.txtLogin.TabIndex = 8;
			this.btnAddLogin.Location = new System.Drawing.Point(352, 255);
			this.btnAddLogin.Name = "btnAddLogin";
			this.btnAddLogin.Size = new System.Drawing.Size(80, 23);
			this.btnAddLogin.TabIndex = 9;
			this.btnAddLogin.Text = "Add Lo&gin";
			this.btnAddLogin.Click += new EventHandler(this.btnAddLogin_Click);
			this.btnRemoveLogin.Location = new System.Drawing.Point(352, 284);
			this.btnRemoveLogin.Name = "btnRemoveLogin";
			this.btnRemoveLogin.Size = new System.Drawing.Size(80, 23);
			this.btnRemoveLogin.TabIndex = 10;
			this.btnRemoveLogin.Text = "Re&move";
			this.btnRemoveLogin.Click += new EventHandler(this.btnRemoveLogin_Click);
			this.pnlGroup.Controls.AddRange(new Control[] {this.lblRights, this.lvwRights, this.chkRead, this.chkWrite, this.chkCreate, this.chkDelete,
				this.lblLogins, this.lstLogins, this.txtLogin, this.btnAddLogin, this.btnRemoveLogin});
			this.pnlGroup.Dock = DockStyle.Bottom;
			this.pnlGroup.Enabled = false;
			this.pnlGroup.Height = 336;
			this.pnlGroup.Name = "pnlGroup";
			this.Controls.Add(this.pnlGroup);
			this.ClientSize = new System.Drawing.Size(440, this.ClientSize.Height + 336);
			this.Name = "frmSecurityGroups";
			this.pnlGroup.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
