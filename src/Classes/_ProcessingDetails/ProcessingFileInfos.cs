/*
 * Holds one process-wide history of processed files, stored as JSON in a single registry value
 * under a key named after the application and its version. The constructor loads that history
 * once. Each start or finish call updates the matching ProcessingFileInfo and writes the whole
 * list back, at most 1000 entries, newest first. A successful save also stamps
 * IPCData.LastProcessingDetails. Every failure is logged to ErrorLog and swallowed, so callers
 * never see an exception from this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;
using Newtonsoft.Json;

namespace PDFShared.Classes._ProcessingDetails
{
    public class ProcessingFileInfos
    {
        /// <summary>
        /// The private constructor makes this the only instance, so the registry load runs once per
        /// process.
        /// </summary>
        public static readonly ProcessingFileInfos Instance = new ProcessingFileInfos();

        private List<ProcessingFileInfo> _fileInfos = new List<ProcessingFileInfo>();
        /// <summary>
        /// AppData.AppNamePlusVersion is part of the key path, so each application version reads
        /// and writes its own history.
        /// </summary>
        private string _regPath = Strings.dje_zWCQKU7UL(599466616) + AppData.AppNamePlusVersion;

        private ProcessingFileInfos()
        {
            try
            {
                LoadProcessingFileInfos();
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                FileInfos = new List<ProcessingFileInfo>();
            }
        }

        public List<ProcessingFileInfo> FileInfos
        {
            get { return _fileInfos; }
            set { _fileInfos = value; }
        }

        /// <summary>
        /// A file entry is identified by its path and processing date together, so a second
        /// processing run of the same file gets a new entry instead of reusing the old one.
        /// </summary>
        public void AddStartingTaskInfo(string fileName, Profile profile, TaskData taskData, DateTime processedDate)
        {
            if (FileInfos == null)
            {
                FileInfos = new List<ProcessingFileInfo>();
            }

            try
            {
                // Both the path and the date must match exactly, with no normalisation of either.
                ProcessingFileInfo processingFileInfo = FileInfos.FirstOrDefault(xPFI => xPFI.FilePath == fileName && xPFI.ProcessedDate == processedDate);

                if (processingFileInfo != null)
                {
                    processingFileInfo.AddStartingTaskInfo(profile, taskData);
                }
                else
                {
                    ProcessingFileInfo processingInfo = new ProcessingFileInfo
                    {
                        FilePath = fileName,
                        ProcessedDate = processedDate
                    };

                    processingInfo.AddStartingTaskInfo(profile, taskData);

                    // New entries go to the front, which is the end that SaveProcessingFileInfos
                    // keeps when it trims the list.
                    FileInfos.Insert(0, processingInfo);
                }

                // Every change is saved at once, so the registry always holds the full list after
                // each call.
                SaveProcessingFileInfos();
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
            }
        }

        /// <summary>
        /// Finds the file entry by processedItem.ProcessedDate, so that value must equal the
        /// processedDate given to AddStartingTaskInfo, or nothing is recorded or saved.
        /// </summary>
        public void AddFinishedTaskInfo(string fileName, Profile profile, TaskData taskData, ProcessedItem processedItem)
        {
            if (FileInfos == null)
            {
                FileInfos = new List<ProcessingFileInfo>();
            }

            try
            {
                ProcessingFileInfo processingFileInfo = FileInfos.FirstOrDefault(xPFI => xPFI.FilePath == fileName && xPFI.ProcessedDate == processedItem.ProcessedDate);

                if (processingFileInfo != null)
                {
                    processingFileInfo.AddFinishedTaskInfo(profile, taskData, processedItem);

                    SaveProcessingFileInfos();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
            }
        }

        private string ReadProcessingInfoFromRegistry()
        {
            string result = string.Empty;

            try
            {
                // Registry.GetValue returns null when the key or value does not exist, which is
                // turned into an empty string meaning no history yet.
                result = (string)Registry.GetValue(_regPath, Strings.dje_zWCQKU7UL(599475923), null) ?? string.Empty;
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
            }

            return result;
        }

        private void LoadProcessingFileInfos()
        {
            try
            {
                string processingFileInfosJson = ReadProcessingInfoFromRegistry();

                if (!string.IsNullOrEmpty(processingFileInfosJson))
                {
                    // The JSON text "null" deserializes to null, which is replaced by an empty
                    // list on the next line.
                    List<ProcessingFileInfo> processingFileInfos = JsonConvert.DeserializeObject<List<ProcessingFileInfo>>(processingFileInfosJson);

                    FileInfos = processingFileInfos ?? new List<ProcessingFileInfo>();
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                FileInfos = new List<ProcessingFileInfo>();
            }

            if (FileInfos == null)
            {
                FileInfos = new List<ProcessingFileInfo>();
            }
        }

        /// <summary>
        /// Trims the in-memory list, writes it as indented JSON into one string value, and then
        /// updates the shared timestamp.
        /// </summary>
        private void SaveProcessingFileInfos()
        {
            try
            {
                // The oldest entries sit at the end, so removal starts there; a list of 1003 loses
                // its last three entries, both in memory and in the stored copy.
                while (FileInfos.Count > 1000)
                {
                    FileInfos.RemoveAt(FileInfos.Count - 1);
                }

                string processingFileInfosJson = JsonConvert.SerializeObject(FileInfos, Formatting.Indented);

                Registry.SetValue(_regPath, Strings.dje_zWCQKU7UL(599475923), processingFileInfosJson, RegistryValueKind.String);

                // This runs only after SetValue succeeds, so a failed write leaves the timestamp
                // unchanged.
                IPCData.LastProcessingDetails = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
            }

            if (FileInfos == null)
            {
                FileInfos = new List<ProcessingFileInfo>();
            }
        }
    }
}
