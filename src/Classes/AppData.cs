/*
 * Builds the application's file locations, culture, translation, process and registry helpers as
 * static members that the other classes call directly. The name-plus-version string feeds the
 * registry key and the roaming and local data folder names, so a new version number gives new
 * folders and a new key. The temporary directory depends on the general working-directory option
 * and is created on demand; failures in directory creation and process killing are logged rather
 * than thrown, while the registry read logs, reports and then rethrows.
 */
using System;
using System.IO;
using System.Linq;
using System.Globalization;
using System.Diagnostics;
using System.Windows.Forms;
using Microsoft.Win32;

namespace PDFShared.Classes
{
	public static class AppData
	{
		public const string cAppName = "Automatic PDF Processor";
		public const int cVersion = 1;

		static readonly string cAppNamePlusVersion = $"{cAppName} v{cVersion}";
		/// <summary>
		/// Static fields initialize in text order, so cAppNamePlusVersion must stay above this
		/// line, or the property would still be null here.
		/// </summary>
		public static string RegistryKeyName = @"SOFTWARE\Garnobex\" + AppNamePlusVersion;

		/// <summary>
		/// Captured when the class is first used, so later changes to CurrentCulture are not seen
		/// unless the setter is called.
		/// </summary>
		static CultureInfo cOriginalCulture = CultureInfo.CurrentCulture;

		/// <summary>
		/// Gets or sets the culture of the application when it was launched.
		/// <para />This overrides <see cref="CultureInfo.CurrentCulture"/> to allow proper numeric parsing and formatting, while retaining the original culture for all <see cref="DateTime"/>-related functions to avoid conflicts.
		/// </summary>
		public static CultureInfo OriginalCulture
		{
			get { return cOriginalCulture; }
			set { cOriginalCulture = value; }
		}

		public static string AppNamePlusVersion
		{
			get { return cAppNamePlusVersion; }
		}

		public static string GetAppDataDirectory()
		{
			// Returns the roaming folder path without creating it; callers that write there must
			// make sure it exists.
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), AppNamePlusVersion);
		}

		public static string GetAppDataPath(string fileName)
		{
			return Path.Combine(GetAppDataDirectory(), fileName);
		}

		public static string GetRetryInfoDirectory()
		{
			return Path.Combine(GetAppDataDirectory(), "RetryInfo");
		}

		public static string GetReprocessDirectory()
		{
			return Path.Combine(GetAppDataDirectory(), "Reprocess");
		}

		static string GetProgramTempDirectory()
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Temp\Garnobex\" + AppNamePlusVersion);
		}

		public static string GetTempDirectory()
		{
			// A configured working directory wins when it has any non-whitespace text; otherwise
			// the per-user temp folder is used.
			var tempDir = !String.IsNullOrWhiteSpace(_Options.Options.Instance.General.WorkingDir) ? _Options.Options.Instance.General.WorkingDir : GetProgramTempDirectory();

			try
			{
				// If creation fails, the error is only logged and the path is still returned, so
				// callers may get a directory that does not exist.
				Directory.CreateDirectory(tempDir);
			}
			catch (Exception error)
			{
				ErrorLog.Instance.Add(new ErrorLogItem(error, String.Empty));
			}

			return tempDir;
		}

		public static string GetTempPath(string fileName)
		{
			return Path.Combine(GetTempDirectory(), fileName);
		}

		public static string GetTempFileName()
		{
			// Each call makes a new GUID name ending in .pdf and runs GetTempDirectory again; no
			// file is created.
			return Path.Combine(GetTempDirectory(), Guid.NewGuid().ToString() + ".pdf");
		}

		/// <summary>
		/// The text of the key in the user's language; a key without a text is given back as it is.
		/// </summary>
		public static string Translate(string key)
		{
			return LocRes.GetString(key) ?? key;
		}

		public static int GetProcessCount(string applicationName)
		{
			var currentSessionID = Process.GetCurrentProcess().SessionId;

			// Counts only processes in the caller's session, which includes this process when its
			// name matches.
			return Process.GetProcessesByName(applicationName).Where(Process => Process.SessionId == currentSessionID).Count();
		}

		public static void KillProcess(string applicationName)
		{
			var currentSessionID = Process.GetCurrentProcess().SessionId;

			foreach (var process in Process.GetProcessesByName(applicationName).Where(Process => Process.SessionId == currentSessionID))
			{
				// A failure on one process is logged and the loop goes on to the next.
				try
				{
					process.Kill();
					process.Refresh();
				}
				catch (Exception error)
				{
					ErrorLog.Instance.Add(new ErrorLogItem(error, String.Empty));
				}
			}
		}

		public static bool GetShouldIncludeOutlook()
		{
			var value = true;

			try
			{
				// A missing value reads as "True", and text that is not a boolean also gives true;
				// a value stored as a non-string type makes the cast throw into the catch.
				value = Boolean.TryParse((String)Registry.GetValue(Registry.CurrentUser.Name + @"\" + RegistryKeyName, "IncludeInputFiles", "True"), out value) ? value : true;
			}
			catch (Exception ex)
			{
				var error = ex.InnerException ?? ex;

				ErrorLog.Instance.Add(new ErrorLogItem(error, String.Empty));

				Notification.ReportGeneralError(LanguageStrings.cUnableToRetrieveInformationFromRegistry + " (" + Environment.NewLine + Environment.NewLine + error.Message, out _);

				// Rethrows the original exception after logging and notifying, so the caller still
				// sees the failure.
				throw;
			}

			return value;
		}
	}
}
