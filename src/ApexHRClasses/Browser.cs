using System;
using System.Configuration;
using System.Diagnostics;
using ApexBaseClasses;

namespace ApexHRClasses
{
	/// <summary>
	/// Opens the support and purchase pages, whose addresses are the appSettings SupportUrl and
	/// PurchaseUrl of the program's settings file (InstantHR.exe.config), with the system's
	/// opener.
	/// </summary>
	public class Browser
	{
		public static void OpenSupportUrl(IntPtr ownerHandle)
		{
			OpenSupportUrl("", ownerHandle);
		}

		/// <summary>
		/// The support page, with the query string (?Description=...) appended.
		/// </summary>
		public static void OpenSupportUrl(string queryString, IntPtr ownerHandle)
		{
			Open(GetSetting("SupportUrl") + queryString);
		}

		public static void OpenPurchaseUrl(string key, IntPtr ownerHandle)
		{
			Open(GetSetting("PurchaseUrl") + "?Key=" + Uri.EscapeDataString(key));
		}

		/// <summary>
		/// Opens a web address, a file or a folder with the system's opener: the shell on
		/// Windows, xdg-open elsewhere.
		/// </summary>
		public static void Open(string target)
		{
			if (Environment.OSVersion.Platform != PlatformID.Unix)
			{
				Process.Start(target);
				return;
			}
			ProcessStartInfo oStart = new ProcessStartInfo("xdg-open", "\"" + target + "\"");
			oStart.UseShellExecute = false;
			Process.Start(oStart);
		}

		/// <summary>
		/// A value of appSettings in the settings file beside the program.
		/// </summary>
		public static string GetSetting(string name)
		{
			Configuration oConfig = ConfigurationManager.OpenExeConfiguration(typeof(Browser).Assembly.Location);
			KeyValueConfigurationElement oSetting = oConfig.AppSettings.Settings[name];
			if (oSetting == null)
			{
				throw new FriendlyException("The program's settings file (" + oConfig.FilePath + ") has no " + name + ".");
			}
			return oSetting.Value;
		}
	}
}
