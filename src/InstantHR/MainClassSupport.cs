using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;
using ApexHRClasses;
using ApexSecurity;

namespace InstantHR
{
	/// <summary>
	/// The program's start: the user's settings, logon, then the main window until it closes.
	/// An error that no window handles is shown in frmError.
	/// </summary>
	public class MainClassSupport
	{
		public static void LogonAndLoadMain()
		{
			Application.ThreadException += new ThreadExceptionEventHandler(ShowError);
			UserSettings oSettings = UserSettings.Load();
			SqlConnection oConnection = new SqlConnection();
			frmLogon oLogon = new frmLogon();
			if (!oLogon.ShowDialog(null, oConnection, oSettings.Database, oSettings))
			{
				return;
			}
			frmMain oMain = new frmMain();
			oMain.Init(oConnection.ConnectionString, oSettings, oConnection.Database, oLogon.SSPI, oLogon.Password);
			oMain.Show();
			Application.Run(oMain);
		}

		private static void ShowError(object sender, ThreadExceptionEventArgs e)
		{
			new frmError().ShowDialog(e.Exception, "");
		}
	}
}
