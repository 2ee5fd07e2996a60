using System;
using System.Collections;
using System.IO;
using System.Data;
using System.Windows.Forms;
using ApexReports;
using ApexSecurity;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InstantHR.Tests
{
	/// <summary>
	/// Drives the program's windows as a user would: acts on a window once it shows, finds
	/// controls by name and menu items by caption. A failure inside an action closes the open
	/// windows, so the test ends, and is thrown again by ThrowIfFailed.
	/// </summary>
	public static class Ui
	{
		private static Exception s_oFailure;
		private static string s_tFolder;

		/// <summary>
		/// A new, empty data folder for this test (INSTANTHR_DATA).
		/// </summary>
		public static string NewDataFolder()
		{
			string tFolder = Path.Combine(Path.GetTempPath(), "InstantHR.Tests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(tFolder);
			s_tFolder = tFolder;
			Environment.SetEnvironmentVariable("INSTANTHR_DATA", tFolder);
			s_oFailure = null;
			return tFolder;
		}

		/// <summary>
		/// Runs act, from the message loop, on the next window of type T that shows.
		/// </summary>
		public static void WhenShown<T>(Action<T> act) where T : Form
		{
			ArrayList rgKnown = new ArrayList(Application.OpenForms);
			Timer oTimer = new Timer();
			DateTime dtGiveUp = DateTime.Now.AddSeconds(30);
			oTimer.Interval = 50;
			oTimer.Tick += delegate
			{
				foreach (Form oForm in Application.OpenForms)
				{
					if (oForm is T && oForm.Visible && !rgKnown.Contains(oForm))
					{
						oTimer.Stop();
						Run(delegate { act((T) oForm); });
						return;
					}
				}
				if (DateTime.Now > dtGiveUp)
				{
					oTimer.Stop();
					Run(delegate { throw new TimeoutException(typeof(T).Name + " never showed."); });
				}
			};
			oTimer.Start();
		}

		private static void Run(MethodInvoker act)
		{
			try
			{
				act();
			}
			catch (Exception ex)
			{
				if (s_oFailure == null)
				{
					s_oFailure = ex;
				}
				foreach (Form oForm in new ArrayList(Application.OpenForms))
				{
					oForm.Close();
				}
			}
		}

		/// <summary>
		/// Starts the program through its own start path, frmLogon answered with Connect, and
		/// runs act on the shown main window from its message loop, then closes it.
		/// </summary>
		public static void StartMain(Action<frmMain> act)
		{
			RunMain(delegate(frmMain oMain)
			{
				act(oMain);
				if (!oMain.IsDisposed)
				{
					oMain.Close();
				}
			});
		}

		/// <summary>
		/// Starts the program as the README does, answers the logon, and runs act on the main
		/// window once it shows; returns, failures thrown again, when the main window closes.
		/// </summary>
		public static void RunMain(Action<frmMain> act)
		{
			WhenShown<frmLogon>(delegate(frmLogon oLogon) { Find<Button>(oLogon, "btnConnect").PerformClick(); });
			WhenShown<frmMain>(act);
			MainClassSupport.LogonAndLoadMain();
			ThrowIfFailed();
		}

		public static void ThrowIfFailed()
		{
			if (s_oFailure != null)
			{
				Exception oFailure = s_oFailure;
				s_oFailure = null;
				throw new Exception("A window action failed: " + oFailure.Message, oFailure);
			}
		}


		/// <summary>
		/// The control of that name under root.
		/// </summary>
		public static T Find<T>(Control root, string name) where T : Control
		{
			Control[] rgFound = root.Controls.Find(name, true);
			Assert.True(rgFound.Length > 0, "No control " + name + " on " + root.Name);
			return (T) rgFound[0];
		}

		/// <summary>
		/// The menu item reached through the captions given, '&' ignored.
		/// </summary>
		public static MenuItem Menu(Form form, params string[] captions)
		{
			Menu oMenu = form.Menu;
			foreach (string tCaption in captions)
			{
				MenuItem oFound = null;
				foreach (MenuItem oItem in oMenu.MenuItems)
				{
					if (oItem.Text.Replace("&", "") == tCaption)
					{
						oFound = oItem;
						break;
					}
				}
				Assert.True(oFound != null, "No menu item " + tCaption);
				oMenu = oFound;
			}
			return (MenuItem) oMenu;
		}

		/// <summary>
		/// Clicks the button of each caption, in turn, on the next message boxes that show.
		/// </summary>
		public static void Answer(params string[] buttons)
		{
			WhenShown<Form>(delegate(Form oBox)
			{
				if (buttons.Length > 1)
				{
					string[] rgRest = new string[buttons.Length - 1];
					Array.Copy(buttons, 1, rgRest, 0, rgRest.Length);
					Answer(rgRest);
				}
				foreach (Control oControl in oBox.Controls)
				{
					if (oControl is Button && oControl.Text.Replace("&", "") == buttons[0])
					{
						((Button) oControl).PerformClick();
						return;
					}
				}
				throw new Exception("No button " + buttons[0] + " on " + oBox.GetType().Name + " " + oBox.Text);
			});
		}

		/// <summary>
		/// Runs a report: clicks the menu item; where a filter opens, lets fill set it and clicks
		/// Preview. Returns the viewer's rows, or the caption of the message shown instead (the
		/// filter then closed).
		/// </summary>
		public static object Preview(Form main, string menuPath, Action<frmReportFilter> fill)
		{
			return Preview(delegate { Menu(main, menuPath.Split('|')).PerformClick(); }, fill);
		}

		/// <summary>
		/// The same, the report started by start (a window's button).
		/// </summary>
		public static object Preview(MethodInvoker start, Action<frmReportFilter> fill)
		{
			object oResult = null;
			Action<Form> actShown = null;
			actShown = delegate(Form oShown)
			{
				if (oShown is frmReportFilter)
				{
					fill((frmReportFilter) oShown);
					WhenShown<Form>(actShown);
					Find<Button>(oShown, "btnPreview").PerformClick();
					return;
				}
				oResult = oShown is frmReportViewer ? (object) ((frmReportViewer) oShown).Rows : oShown.Text;
				oShown.Close();
				foreach (Form oForm in new ArrayList(Application.OpenForms))
				{
					if (oForm is frmReportFilter)
					{
						oForm.Close();
					}
				}
			};
			WhenShown<Form>(actShown);
			start();
			while (oResult == null && s_oFailure == null)
			{
				Application.DoEvents();
			}
			return oResult;
		}

		/// <summary>
		/// Runs SQL on this test's database (the program's default, InstantHR) and returns the
		/// first value of the first row.
		/// </summary>
		public static object Sql(string sql)
		{
			using (SqliteConnection oConnection = new SqliteConnection("Data Source=" + Path.Combine(s_tFolder, "InstantHR.db")))
			{
				oConnection.Open();
				using (SqliteCommand oCommand = new SqliteCommand(sql, oConnection))
				{
					return oCommand.ExecuteScalar();
				}
			}
		}
	}
}
