/*
 * Runs the real startup path, logon window first and then main window, through
 * MainClassSupport.LogonAndLoadMain. Handlers registered with Ui.WhenShown beforehand script each
 * window as it appears and copy what they see into locals. Ui.ThrowIfFailed is called before any
 * assertion on those locals.
 */
using System.Windows.Forms;
using ApexSecurity;
using Xunit;

namespace InstantHR.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartLogsOnAndShowsMainWindowWithProduct()
		{
			Ui.NewDataFolder();
			string tTitle = null;
			Ui.WhenShown<frmLogon>(delegate(frmLogon oLogon) { Ui.Find<Button>(oLogon, "btnConnect").PerformClick(); });
			Ui.WhenShown<frmMain>(delegate(frmMain oMain)
			{
				tTitle = oMain.Text;
				oMain.Close();
			});
			MainClassSupport.LogonAndLoadMain();
			Ui.ThrowIfFailed();
			Assert.Equal("Instant HR", tTitle);
		}

		[Fact]
		public void FailedConnectionKeepsLogonUpWithMessage()
		{
			Ui.NewDataFolder();
			string tMessage = null;
			bool fStillShown = false;
			Ui.WhenShown<frmLogon>(delegate(frmLogon oLogon)
			{
				// An empty database name makes the connect attempt fail, so the logon window
				// should stay up and show the error.
				Ui.Find<TextBox>(oLogon, "txtDatabase").Text = "";
				Ui.Find<Button>(oLogon, "btnConnect").PerformClick();
				// Visibility is read before Close, which is what ends the startup run.
				fStillShown = oLogon.Visible;
				tMessage = Ui.Find<Label>(oLogon, "lblMessage").Text;
				oLogon.Close();
			});
			MainClassSupport.LogonAndLoadMain();
			Ui.ThrowIfFailed();
			Assert.True(fStillShown);
			Assert.StartsWith("Could not connect", tMessage);
		}
	}
}
