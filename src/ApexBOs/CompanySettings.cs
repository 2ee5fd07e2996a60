using System;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using ApexHRClasses;

namespace ApexBOs
{
	/// <summary>
	/// The company row: name, product, currency, key, the HR folder and the reminder switches.
	/// </summary>
	public class CompanySettings
	{
		public string Company = "";
		public string Product = "";
		public string Currency = "";
		public string Key = "";
		public bool ShowWizardOnStartup;
		public string Address1 = "";
		public string Address2 = "";
		public string City = "";
		public string State = "";
		public string Zip = "";
		public string Country = "";
		public string Phone = "";
		public string HRFolder = "";
		public bool Reminders;
		public int ReminderDays;

		public void Persist(SqlConnection connection)
		{
			Data.Execute(connection, "UPDATE Company SET Company=@Company, Product=@Product, Currency=@Currency, [Key]=@Key, ShowWizardOnStartup=@ShowWizardOnStartup, Address1=@Address1, Address2=@Address2, City=@City, State=@State, Zip=@Zip, Country=@Country, Phone=@Phone, HRFolder=@HRFolder, Reminders=@Reminders, ReminderDays=@ReminderDays",
				"@Company", Company, "@Product", Product, "@Currency", Currency, "@Key", Key,
				"@ShowWizardOnStartup", ShowWizardOnStartup, "@Address1", Address1, "@Address2", Address2,
				"@City", City, "@State", State, "@Zip", Zip, "@Country", Country, "@Phone", Phone,
				"@HRFolder", HRFolder, "@Reminders", Reminders, "@ReminderDays", ReminderDays);
		}

		/// <summary>
		/// A person's folder: the HR folder, then the person's list-as name made safe for a path.
		/// </summary>
		public string GetPersonFolder(int personID, string listAs)
		{
			string tName = listAs + " " + personID;
			foreach (char c in Path.GetInvalidFileNameChars())
			{
				tName = tName.Replace(c, '_');
			}
			return Path.Combine(HRFolder, tName.Trim());
		}

		public void OpenFolder()
		{
			OpenInViewer(HRFolder);
		}

		public void OpenFolderPerson(int personID, string listAs)
		{
			OpenInViewer(GetPersonFolder(personID, listAs));
		}

		public void CopyPathToClipboard(UserSettings settings, IWin32Window owner)
		{
			CheckHRFolder();
			Clipboard.SetDataObject(HRFolder, true);
		}

		public void CopyPathToClipboard(UserSettings settings, IWin32Window owner, int personID, string listAs)
		{
			CheckHRFolder();
			Clipboard.SetDataObject(GetPersonFolder(personID, listAs), true);
		}

		/// <summary>
		/// Makes the folder if it is missing and opens it with the system's file viewer.
		/// </summary>
		private void OpenInViewer(string folder)
		{
			CheckHRFolder();
			Directory.CreateDirectory(folder);
			Browser.Open(folder);
		}

		private void CheckHRFolder()
		{
			if (HRFolder.Length == 0)
			{
				throw new ApexBaseClasses.FriendlyException("No HR folder is set. Set it under Company > Settings.");
			}
		}
	}
}
