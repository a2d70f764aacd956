/*
 * Keeps per-application error logs as JSON files in the app data folder and builds plain-text
 * error reports from them. Add reloads the file for the current ApplicationName, appends the item
 * and saves the file back, so the shared Instance's own Items list is not what gets written.
 * Loading drops entries older than seven days and turns a load failure into a log holding that
 * exception. Set ApplicationName on Instance before calling Add, because it picks both the file
 * and the name stamped on each item.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using PDFShared.Classes;
using PDFShared.Classes._Options;
using STR = PDFShared.Properties.PDFSharedStrings;

namespace PDFShared
{
    public class ErrorLog
    {
        #region Private Fields

        private ApplicationNames applicationName;
        private List<ErrorLogItem> items = new List<ErrorLogItem>();

        #endregion Private Fields

        #region Public Enums

        public enum ApplicationNames
        {
            Main,
            Processor,
            Service
        }

        #endregion Public Enums

        #region Public Properties

        public static readonly ErrorLog Instance = new ErrorLog();

        public ApplicationNames ApplicationName
        {
            get => applicationName;
            set => applicationName = value;
        }

        public List<ErrorLogItem> Items
        {
            get => items;
            set => items = value;
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// The DLL notice check runs before the LogErrors switch, so the notice can still appear
        /// when logging is turned off.
        /// </summary>
        public void Add(ErrorLogItem logItem)
        {
            ShowMachineLearningDllMessage(logItem);
            if (!Options.Instance.Processing.LogErrors)
                return;

            logItem.ApplicationName = ApplicationName;
            var errorLog = Load(ApplicationName);
            errorLog.Items.Add(logItem);
            errorLog.Save(ApplicationName, out string errorString);
        }

        private static void ShowMachineLearningDllMessage(ErrorLogItem logItem)
        {
            // The IPCData flag limits the notice to one showing for as long as the flag stays set.
            if (logItem.ExceptionMessage.Contains(STR.ModelLoadException) &&
                !IPCData.MessageDisplayedMachineLearningDLLs)
            {
                MessageBox.Show(STR.DLLPackageRequired);
                IPCData.MessageDisplayedMachineLearningDLLs = true;
            }
        }

        /// <summary>
        /// Retries up to ten times, 100 ms apart, but only when an exception escapes; a Save that
        /// reports failure through its error string ends the loop at once and makes the result
        /// false.
        /// </summary>
        public static bool Clear()
        {
            bool success = false;
            var errorString = string.Empty;
            for ( int count = 0; count < 10; count++ )
                try
                {
                    foreach ( ApplicationNames applicationNames in Enum.GetValues(typeof(ApplicationNames)) )
                    {
                        var errorLog = Load(applicationNames);
                        // Sets the name explicitly, since a log created fresh after a missing or
                        // unreadable file starts with the enum's default, Main.
                        errorLog.ApplicationName = applicationNames;
                        errorLog.Items.Clear();
                        errorLog.Save(applicationNames, out string errorStringLocal);
                        errorString += errorStringLocal;
                    }

                    success = string.IsNullOrEmpty(errorString);
                    break;
                }
                catch
                {
                    System.Threading.Thread.Sleep(100);
                }
            return success;
        }

        private static string GetLogFilePath(ApplicationNames logApplicationName) => 
            AppData.GetAppDataPath($"ErrorLog_{logApplicationName}.json");

        /// <summary>
        /// A stored item 8 days old gives TotalDays above 7 and is dropped, but the pruning happens
        /// only when the serializer reports a successful load.
        /// </summary>
        public static ErrorLog Load(ApplicationNames applicationName)
        {
            ErrorLog errorLog = new ErrorLog();
            try
            {
                Serializer serializer = new Serializer(GetLogFilePath(applicationName));
                if (serializer.Load(out errorLog))
                    errorLog.Items.RemoveAll(item => (DateTime.Now - item.OccurrenceTime).TotalDays > 7d);
            }
            catch ( Exception ex )
            {
                // The file is not rewritten here; the returned log holds only the load exception
                // until a later Save replaces the file's contents.
                errorLog = new ErrorLog();
                errorLog.Items.Add(new ErrorLogItem(ex) {ApplicationName = applicationName});
            }
            // Covers a serializer that reports failure and leaves the out value null.
            return errorLog ?? new ErrorLog();
        }

        public bool Save(ApplicationNames applicationName, out string errorMessage)
        {
            Serializer serializer = new Serializer(GetLogFilePath(applicationName));
            return serializer.TrySave(this, out errorMessage);
        }

        /// <summary>
        /// The timestamp goes down to seconds, so only reports written within the same second share
        /// a name.
        /// </summary>
        public static string GetErrorReportFileName() => $"{AppData.AppNamePlusVersion}_ErrorReport_{DateTime.Now.ToString("yyyyMMdd_HHmmss")}.txt";

        /// <summary>
        /// On Windows each CRLF in the JSON becomes a 2-character newline plus 21 spaces, since
        /// PadRight widens the string to 23 characters.
        /// </summary>
        private static string GetLogReportSection(ApplicationNames logApplicationName) => 
            $"{logApplicationName} ErrorLog:" + Environment.NewLine +
            JsonConvert.SerializeObject(Load(logApplicationName).Items, Newtonsoft.Json.Formatting.Indented).Replace("\r\n", Environment.NewLine.PadRight(23, ' ')) + Environment.NewLine +
            $"End {logApplicationName} ErrorLog" + Environment.NewLine + Environment.NewLine;

        public static void WriteErrorReport(Exception exception = null)
        {
            // The exception goes through Add, so it lands in the report only if LogErrors is on,
            // under Instance's ApplicationName.
            if (exception != null)
                Instance.Add(new ErrorLogItem(exception));


            string reportFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Desktop), GetErrorReportFileName());
            // GetCallingAssembly names the assembly that called this method, not this library.
            string appName = Assembly.GetCallingAssembly().GetName().Name;
            Version appversion = Assembly.GetCallingAssembly().GetName().Version;
            string header = $"{appName} V{appversion.ToString(3)}{Environment.NewLine}{Environment.NewLine}";
            string mainString = GetLogReportSection(ApplicationNames.Main);
            string processorString = GetLogReportSection(ApplicationNames.Processor);
            // The Service log is left out of the report.
            string serviceString = string.Empty;
            string reportText = $"{header}{mainString}{processorString}{serviceString}";
            File.WriteAllText(reportFilePath, reportText);
        }

        #endregion Public Methods
    }
}
