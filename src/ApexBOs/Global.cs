/*
 * Bundles, in plain get and set properties, the company settings, connection, help, requery
 * signals and user settings so one object can be passed to each window; setters store the
 * reference as given, with no checks.
 */
using System.Data.SqlClient;
using ApexHRClasses;

namespace ApexBOs
{
	/// <summary>
	/// What the main window shares with the windows it opens.
	/// </summary>
	public class Global
	{
		private CompanySettings m_oCompanySettings;
		private SqlConnection m_oConnection;
		private ApexHelp m_oHelp;
		private RequerySyncs m_oSyncs;
		private UserSettings m_oUserSettings;

		public CompanySettings CompanySettings
		{
			get { return m_oCompanySettings; }
			set { m_oCompanySettings = value; }
		}

		public SqlConnection Connection
		{
			get { return m_oConnection; }
			set { m_oConnection = value; }
		}

		public ApexHelp Help
		{
			get { return m_oHelp; }
			set { m_oHelp = value; }
		}

		public RequerySyncs Syncs
		{
			get { return m_oSyncs; }
			set { m_oSyncs = value; }
		}

		public UserSettings UserSettings
		{
			get { return m_oUserSettings; }
			set { m_oUserSettings = value; }
		}
	}
}
