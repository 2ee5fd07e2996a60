using System;
using System.IO;
using System.Windows.Forms;
using ApexActivitiesCtls;
using Xunit;

namespace InstantHR.Tests
{
	public class TimeTests
	{
		[Fact]
		public void TaskListIsRestoredAtStart()
		{
			Ui.NewDataFolder();
			Ui.StartMain(delegate(frmMain oMain)
			{
				MainWindowTests.Click(oMain, "Tasks/List Tasks...");
				Assert.Equal(1, oMain.MdiChildren.Length);
			});
			string tSettings = File.ReadAllText(Path.Combine(Environment.GetEnvironmentVariable("INSTANTHR_DATA"), Environment.UserName + ".settings.xml"));
			Assert.Contains("<ShowTodos>true", tSettings);
		}
	}
}
