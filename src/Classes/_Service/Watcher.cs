/*
 * Scans the PDF files in the folders of active profiles and returns those not yet recorded, oldest
 * modification first, so they can be processed. CheckForNewFiles loads the profiles and expands
 * user environment variables in their folder paths. It then walks each folder through
 * GetCandidateFilesToProcess and checks every file's path, size and UTC modification time against
 * PDFInfos. A monitored folder seen for the first time is not returned; its existing files are
 * stored as legacy records and the folder is saved in FullyReadFolders, so only later files count
 * as new. Paths named inside files of the reprocess directory skip the known-file check, and those
 * files are deleted at the end of the pass unless an error ends it early.
 */
using Microsoft.Win32;
using Patagames.Pdf.Net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PDFShared.Classes._Service
{
    public class Watcher
    {
        /// <summary>
        /// Reloaded at the start of every scan once the profiles are read; folders are added and
        /// saved from inside the loop, so each one is stored as soon as it is marked.
        /// </summary>
        FullyReadFolders FullyReadFolders;

        /// <summary>
        /// Set by the shutdown handler registered in the constructor and checked before each
        /// folder, so a scan stops between folders and never in the middle of one.
        /// </summary>
        bool Shutdown;

        /// <summary>
        /// Initializes the PDF library with a license key decrypted from a hex string, then
        /// subscribes to the shutdown event, so the library is ready before CheckForNewFiles builds
        /// PDFInfo records.
        /// </summary>
        public Watcher()
        {
            string encryptedLicenseKey = Decryption.Cryptography.DecryptFromByteArray(Decryption.Cryptography.GetBytesFromHexString("ENCRYPTED_LICENSE_KEY_HEX_PLACEHOLDER"), "LICENSE_DECRYPTION_KEY_PLACEHOLDER");

            PdfCommon.Initialize(encryptedLicenseKey, null, null);

            ShutdownWatcher.Instance.OnShuttingDown += (_, _) => { Shutdown = true; };
        }

        /// <summary>
        /// Never throws: every failure is logged and the list gathered so far is returned, which
        /// may be empty.
        /// </summary>
        public List<SimpleFileInfo> CheckForNewFiles()
        {
            List<SimpleFileInfo> resultFilesToProcess = new List<SimpleFileInfo>();

            // Pairs each file in the reprocess directory with its text. The text is compared
            // verbatim with candidate paths, and a match sends that file through again even if
            // PDFInfos already knows it.
            List<(string Path, string Contents)> resultsToReprocessFilesToBeDeleted = new List<(string Path, string Contents)>();

            try
            {
                List<Profile> monitoredProfiles = new List<Profile>();

                try
                {
                    monitoredProfiles = Profiles.Load().List.Where(profile => profile.General.Active).ToList();

                    // With no active profile nothing is scanned, and the reprocess files are left
                    // for a later call.
                    if (!monitoredProfiles.Any())
                    {
                        return resultFilesToProcess;
                    }

                    // Expands %NAME% tokens before the folder sets below are built, so every
                    // comparison uses the expanded paths.
                    ReplaceEnvironmentVariablesInMonitoredFolderPaths(monitoredProfiles);

                    if (Directory.Exists(AppData.GetReprocessDirectory()))
                    {
                        resultsToReprocessFilesToBeDeleted = Directory.GetFiles(AppData.GetReprocessDirectory()).Select(filePath => (filePath, File.ReadAllText(filePath))).ToList();
                    }
                }
                catch (Exception e)
                {
                    // A failure while loading profiles or reading reprocess files ends the scan
                    // before any folder is touched.
                    ErrorLog.Instance.Add(new ErrorLogItem(e, string.Empty));

                    return resultFilesToProcess;
                }

                FullyReadFolders = FullyReadFolders.Load();

                // Both sets use one normalized form: lower case with exactly one trailing
                // separator. For example, "C:\Scan\In/" and "c:\scan\in" both become "c:\scan\in\"
                // and compare equal.
                HashSet<string> fullyReadFolders = FullyReadFolders.Items.Select(folder => folder.ToLowerInvariant().TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar).ToHashSet();
                HashSet<string> monitoredFolders = monitoredProfiles.SelectMany(profile => profile.MonitoredFolders.Paths).Select(folder => folder.ToLowerInvariant().TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar).ToHashSet();
                List<string> folderPathsSubFoldersIncluded = SubFolderHelper.GetFolderPaths(monitoredProfiles);

                // Normalized paths of monitored folders first marked as fully read during this
                // call; used to catch their subfolders later in the same loop.
                List<string> fullyReadFolderPaths = new List<string>();

                for (int i = 0; i < folderPathsSubFoldersIncluded.Count; i++)
                {
                    try
                    {
                        // Breaking out still runs the sorting and the reprocess-file deletion
                        // after the loop.
                        if (Shutdown)
                        {
                            break;
                        }

                        string triggeredFolder = folderPathsSubFoldersIncluded[i];

                        List<SimpleFileInfo> candidateFilesToProcess = GetCandidateFilesToProcess(triggeredFolder);

                        string triggeredFolderCompare = triggeredFolder.ToLowerInvariant().TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;

                        bool isFullyReadFolder = fullyReadFolders.Contains(triggeredFolderCompare);

                        bool isMonitoredFolder = monitoredFolders.Contains(triggeredFolderCompare);

                        // First time a monitored folder is seen: its current files become legacy
                        // records instead of results, so the existing backlog is not processed.
                        bool isNewFolderToTreatAsFullyRead = isMonitoredFolder && !isFullyReadFolder;

                        if (isNewFolderToTreatAsFullyRead)
                        {
                            // Same selection as the normal branch: files unknown by path, size and
                            // UTC modified time, or named by a reprocess file.
                            foreach (SimpleFileInfo simpleFileInfo in candidateFilesToProcess.Where(fileInfo => resultsToReprocessFilesToBeDeleted.Any(reprocessFile => reprocessFile.Contents == fileInfo.Path)
                            || !PDFInfos.Instance.GetContainsKey(fileInfo.Path, fileInfo.FileSize, fileInfo.ModifiedDateUTC)))
                            {
                                // Each record gets a fresh id and is flagged legacy before it is
                                // stored.
                                PDFInfo pdfInfo = new PDFInfo(simpleFileInfo.Path, -1, out string message, true)
                                {
                                    Id = PDFInfos.Instance.GetNewId()
                                };

                                pdfInfo.IsLegacyMessage = true;

                                PDFInfos.Instance.AddOrUpdate(pdfInfo, false);
                            }

                            // Records are flushed and the folder is saved at once, so a later
                            // failure in this loop does not make the folder count as new again on
                            // the next call.
                            PDFInfos.Instance.Flush();

                            FullyReadFolders.Items.Add(triggeredFolder);

                            FullyReadFolders.Save();

                            fullyReadFolderPaths.Add(triggeredFolderCompare);
                        }
                        else if (!isMonitoredFolder && fullyReadFolderPaths.Any(folder => triggeredFolderCompare.StartsWith(folder)))
                        {
                            // A non-monitored subfolder whose normalized path starts with a folder
                            // marked in this call also has its files recorded as legacy. For
                            // example, "c:\in\sub\" matches "c:\in\", while the trailing separator
                            // keeps "c:\inbox\" from matching. This applies only when the parent
                            // came earlier in the list. The subfolder itself is not added to
                            // FullyReadFolders, so on a later call it falls to the normal branch.
                            foreach (SimpleFileInfo simpleFileInfo in candidateFilesToProcess.Where(fileInfo => resultsToReprocessFilesToBeDeleted.Any(reprocessFile => reprocessFile.Contents == fileInfo.Path)
                            || !PDFInfos.Instance.GetContainsKey(fileInfo.Path, fileInfo.FileSize, fileInfo.ModifiedDateUTC)))
                            {
                                PDFInfo pdfInfo = new PDFInfo(simpleFileInfo.Path, -1, out string message, true)
                                {
                                    Id = PDFInfos.Instance.GetNewId()
                                };

                                pdfInfo.IsLegacyMessage = true;

                                PDFInfos.Instance.AddOrUpdate(pdfInfo, false);
                            }
                        }
                        else
                        {
                            // Any other folder, including monitored folders already fully read,
                            // adds its unknown or reprocess-listed files to the result.
                            List<SimpleFileInfo> result = candidateFilesToProcess.FindAll(fileInfo => resultsToReprocessFilesToBeDeleted.Any(reprocessFile => reprocessFile.Contents == fileInfo.Path)
                                || !PDFInfos.Instance.GetContainsKey(fileInfo.Path, fileInfo.FileSize, fileInfo.ModifiedDateUTC));

                            if (result.Any())
                            {
                                resultFilesToProcess.AddRange(result);
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // An error in one folder ends the whole scan: sorting is skipped and the
                        // reprocess files are kept, so they apply again on the next call.
                        ErrorLog.Instance.Add(new ErrorLogItem(e, string.Empty));

                        return resultFilesToProcess;
                    }
                }

                // Oldest modification first, across all folders together.
                resultFilesToProcess = resultFilesToProcess.OrderBy(fileInfo => fileInfo.ModifiedDateUTC).ToList();

                if (resultFilesToProcess.Any())
                {
                    // Set only when something was found; an empty scan leaves the previous value.
                    IPCData.LastNewFilesFound = DateTime.UtcNow;
                }

                // Deleted only after the results are built, so each reprocess request is used for
                // one pass whether or not its path was found.
                foreach ((string reprocessFilePath, _) in resultsToReprocessFilesToBeDeleted)
                {
                    FileHelper.TryDeleteFile(reprocessFilePath);
                }
            }
            catch (Exception e)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(e, string.Empty));
            }

            return resultFilesToProcess;
        }

        /// <summary>
        /// Lists the *.pdf files directly in one folder, not in its subfolders, with their size and
        /// UTC last-write time. Files that can't be read are logged and skipped, and an error while
        /// listing the folder is logged and gives an empty list.
        /// </summary>
        List<SimpleFileInfo> GetCandidateFilesToProcess(string folderPath)
        {
            List<SimpleFileInfo> result = new List<SimpleFileInfo>();

            try
            {
                List<string> filePaths = new List<string>();

                foreach (string filePathTemp in Directory.EnumerateFiles(folderPath, "*.pdf", SearchOption.TopDirectoryOnly))
                {
                    // Stops listing on shutdown; files already listed are still returned.
                    if (ShutdownWatcher.Instance.IsShuttingDown)
                    {
                        break;
                    }

                    filePaths.Add(filePathTemp);
                }

                filePaths = Sorting.GetFileListSorted(filePaths);

                foreach (string filePath in filePaths)
                {
                    try
                    {
                        FileInfo fileInfo = new FileInfo(filePath);

                        // DetectedDate is local time, while ModifiedDateUTC is UTC.
                        SimpleFileInfo newFile = new SimpleFileInfo()
                        {
                            Path = filePath,
                            ModifiedDateUTC = fileInfo.LastWriteTimeUtc,
                            FileSize = fileInfo.Length,
                            DetectedDate = DateTime.Now
                        };

                        result.Add(newFile);

                        // Counts every file listed, whether or not it turns out to be new.
                        IPCData.WatcherCurrentCount++;
                    }
                    catch (Exception e)
                    {
                        ErrorLog.Instance.Add(new ErrorLogItem(e, string.Empty));
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(e, string.Empty));
            }

            return result;
        }

        /// <summary>
        /// Replaces %NAME% tokens with the current user's environment variables taken from the
        /// registry; system-wide variables are not read. The token is matched in upper case and
        /// case-sensitively: a variable "docs" set to "D:\Docs" turns "%DOCS%\In" into "D:\Docs\In"
        /// but leaves "%docs%\In" unchanged. Values that are not strings become empty.
        /// </summary>
        public static void ReplaceEnvironmentVariablesInMonitoredFolderPaths(List<Profile> profiles)
        {
            try
            {
                using RegistryKey environmentVariablesKey = Registry.CurrentUser.OpenSubKey("Environment");

                // If the Environment key can't be opened, the exception is logged and every path
                // stays as it was. A failure partway through keeps the replacements already made.
                foreach (string environmentVariableName in environmentVariablesKey.GetValueNames())
                {
                    foreach (Profile profile in profiles)
                    {
                        profile.MonitoredFolders.Paths = profile.MonitoredFolders.Paths.Select(path => path.Replace('%' + environmentVariableName.ToUpper() + '%', environmentVariablesKey.GetValue(environmentVariableName, string.Empty) as string ?? string.Empty)).ToList();
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(e, string.Empty));
            }
        }
    }
}
