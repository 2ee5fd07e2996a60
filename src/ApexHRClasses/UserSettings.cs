/*
 * Holds one user's connection, view and filter choices as public fields, which XmlSerializer
 * writes to and reads from an XML file named after the Windows user. Load falls back to a fresh
 * object with the field defaults whenever the file is missing or unreadable. Save creates the
 * folder if needed and overwrites the file. A field that an older file lacks keeps its default on
 * load, because the serializer builds the object with its initializers and only sets the elements
 * it finds.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using ApexBOs;

namespace ApexHRClasses
{
	/// <summary>
	/// One user's choices, kept in the file [user].settings.xml in the data folder
	/// (INSTANTHR_DATA, or InstantHR in the user's application-data folder).
	/// </summary>
	public class UserSettings
	{
		public string Server = "localhost";
		public string Database = "InstantHR";
		public bool SSPI = true;
		public string Login = "";
		public PeopleViewEnum PeopleView = PeopleViewEnum.Employees;
		public bool ViewPeopleExplorer = true;
		public bool ToolbarVisible = true;
		public bool MainWindowMaximize = false;
		public int MainWindowWidth = 900;
		public int MainWindowHeight = 650;
		public bool ShowPeopleGrid = false;
		public bool ShowPerson = false;
		public int ShowPersonID = 0;
		public bool ShowTodos = false;
		public bool ShowAdvancedOptionsOnFindPersonForm = false;
		public bool ShowAdvancedLinksOnPeopleForm = false;
		public bool PersonWindowPosition = false;
		public bool PersonWindowMaximize = false;
		public int PersonWindowHeight = 600;
		public int PersonWindowWidth = 760;
		public bool ShowTipIfNoAccrual = true;
		public PeriodOptionEnum LeaveHistoryFilterPeriod = PeriodOptionEnum.All;
		public EquipmentAvailabilityEnum FilterEquipmentAvailability = EquipmentAvailabilityEnum.All;
		public TaskFilterStatusEnum TaskFilterStatus = TaskFilterStatusEnum.OpenOnly;
		public PeriodOptionEnum ReminderFilterStatus = PeriodOptionEnum.All;

		public static string DataFolder
		{
			get
			{
				string tFolder = Environment.GetEnvironmentVariable("INSTANTHR_DATA");
				// An empty INSTANTHR_DATA counts as unset and falls through to an InstantHR folder
				// under the roaming application-data folder.
				if (tFolder == null || tFolder.Length == 0)
				{
					tFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "InstantHR");
				}
				return tFolder;
			}
		}

		private static string FilePath
		{
			// The user name plus .settings.xml, so each Windows account gets its own file in the
			// same folder.
			get { return Path.Combine(DataFolder, Environment.UserName + ".settings.xml"); }
		}

		/// <summary>
		/// The saved settings, or the defaults when none are saved or the file cannot be read.
		/// </summary>
		public static UserSettings Load()
		{
			try
			{
				using (FileStream oStream = File.OpenRead(FilePath))
				{
					return (UserSettings) new XmlSerializer(typeof(UserSettings)).Deserialize(oStream);
				}
			}
			catch (Exception)
			{
				// Every failure, whether a missing folder, a missing file or malformed XML, gives
				// the defaults without reporting the cause.
				return new UserSettings();
			}
		}

		public void Save()
		{
			// CreateDirectory does nothing when the folder already exists, so the first save also
			// works.
			Directory.CreateDirectory(DataFolder);
			// File.Create truncates any existing file, so the whole object replaces the old
			// settings.
			using (FileStream oStream = File.Create(FilePath))
			{
				new XmlSerializer(typeof(UserSettings)).Serialize(oStream, this);
			}
		}
	}
}
