using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using ApexBaseCtls;
using ApexBOs;
using ApexHRClasses;

namespace ApexSecurity
{
	/// <summary>
	/// The person's logon account (Security tab): the login and its security group, whose
	/// rights the login then has (Logins). A login in no group has every right.
	/// </summary>
	public class ctlSecurityAccount : UserControl
	{
		private Label lblAccount;
		private TextBox txtAccount;
		private Label lblGroup;
		private ctlAxCombo cboGroupID;
		private bool m_fDirty;
		private bool m_fLoading;
		private SqlConnection m_oConnection;

		public event EventHandler DirtyRaised;

		public ctlSecurityAccount()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The login; setting it shows the login's security group.
		/// </summary>
		public string Account
		{
			get { return txtAccount.Text; }
			set
			{
				m_fLoading = true;
				try
				{
					txtAccount.Text = value;
					if (m_oConnection != null)
					{
						RequeryGroup();
					}
				}
				finally
				{
					m_fLoading = false;
				}
			}
		}

		/// <summary>
		/// True once the user changed a value that is not yet saved.
		/// </summary>
		public bool Dirty
		{
			get { return m_fDirty; }
			set { m_fDirty = value; }
		}

		public void Init(SqlConnection connection, ApexHelp help, UserSettings userSettings)
		{
			m_oConnection = connection;
		}

		public void SetPermission(ReadWriteEnum permission)
		{
			Enabled = (permission & ReadWriteEnum.Write) != 0;
		}

		/// <summary>
		/// Lists the groups and selects the login's, on the shared connection whether the caller
		/// holds it open (loading the person) or not.
		/// </summary>
		private void RequeryGroup()
		{
			bool fOpen = m_oConnection.State == ConnectionState.Open;
			if (!fOpen)
			{
				m_oConnection.Open();
			}
			try
			{
				cboGroupID.Items.Clear();
				cboGroupID.AddItem("(None: every right)", 0);
				cboGroupID.AddItems(Lookups.List(m_oConnection, "SecurityGroups"));
				object oGroupID = Data.Scalar(m_oConnection, "SELECT GroupID FROM Logins WHERE Login = @Login AND GroupID IS NOT NULL", "@Login", txtAccount.Text);
				cboGroupID.SelectedInt = oGroupID == null ? 0 : Convert.ToInt32(oGroupID);
			}
			finally
			{
				if (!fOpen)
				{
					m_oConnection.Close();
				}
			}
		}

		/// <summary>
		/// Writes the account inside the caller's transaction: the person's login, and the
		/// login's group, the login belonging to this person alone.
		/// </summary>
		public void Save(SqlTransaction transaction, int personID)
		{
			string tLogin = txtAccount.Text.Trim();
			Data.Execute(transaction, "UPDATE People SET Account = @Login WHERE ID = @ID", "@Login", tLogin, "@ID", personID);
			Data.Execute(transaction, "DELETE FROM Logins WHERE PersonID = @ID OR Login = @Login", "@ID", personID, "@Login", tLogin);
			if (tLogin.Length > 0)
			{
				Data.Execute(transaction, "INSERT INTO Logins (Login, GroupID, PersonID) VALUES (@Login, @GroupID, @ID)",
					"@Login", tLogin, "@GroupID", cboGroupID.SelectedInt == 0 ? null : (object) cboGroupID.SelectedInt, "@ID", personID);
			}
		}

		private void HandleChange(object sender, EventArgs e)
		{
			if (!m_fLoading)
			{
				m_fDirty = true;
				if (DirtyRaised != null)
				{
					DirtyRaised(this, EventArgs.Empty);
				}
			}
		}

		private void InitializeComponent()
		{
			this.lblAccount = new Label();
			this.txtAccount = new TextBox();
			this.lblGroup = new Label();
			this.cboGroupID = new ctlAxCombo();
			this.SuspendLayout();
			this.lblAccount.Location = new System.Drawing.Point(0, 4);
			this.lblAccount.Size = new System.Drawing.Size(96, 16);
			this.lblAccount.Text = "&Login:";
			this.txtAccount.Location = new System.Drawing.Point(100, 0);
			this.txtAccount.Name = "txtAccount";
			this.txtAccount.Size = new System.Drawing.Size(200, 20);
			this.txtAccount.TabIndex = 1;
			this.txtAccount.TextChanged += new EventHandler(this.HandleChange);
			this.lblGroup.Location = new System.Drawing.Point(0, 32);
			this.lblGroup.Size = new System.Drawing.Size(96, 16);
			this.lblGroup.Text = "Security &group:";
			this.cboGroupID.Location = new System.Drawing.Point(100, 28);
			this.cboGroupID.Name = "cboGroupID";
			this.cboGroupID.Size = new System.Drawing.Size(200, 21);
			this.cboGroupID.TabIndex = 3;
			this.cboGroupID.SelectedIndexChanged += new EventHandler(this.HandleChange);
			this.Controls.AddRange(new Control[] {this.lblAccount, this.txtAccount, this.lblGroup, this.cboGroupID});
			this.Name = "ctlSecurityAccount";
			this.Size = new System.Drawing.Size(496, 184);
			this.ResumeLayout(false);
		}
	}
}
