/*
 * Walks the monitored folders of the profiles that read in files and raises OnValidFileFound once
 * per file listed, leaving all handling of the file to the subscriber. CheckForValidFiles drives
 * the walk, choosing a recursive or single-level scan for each folder set. ScanDirectory records
 * each fully listed directory, so later passes on the same instance skip it. Every loop consults
 * ShouldStop before going on. Listing errors are logged and reported per directory, and handler
 * errors per file, without ending the walk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PDFShared.Properties;

namespace PDFShared.Classes._Service
{
    public class FileExplorer
    {
        EventHandler<StringEventArgs> _onValidFileFound;
        int _validFilesCount;
        readonly ProcessData _processData;
        readonly int _maxFilesWhenInvalid = 10;
        /// <summary>
        /// A directory is added only after all its files were raised, so one stopped partway is
        /// listed again on the next call; entries are kept for the instance's lifetime.
        /// </summary>
        readonly HashSet<string> _scannedDirectories = new HashSet<string>();

        public FileExplorer(ProcessData processData)
        {
            this._processData = processData;
        }

        public EventHandler<StringEventArgs> OnValidFileFound { get => _onValidFileFound; set => _onValidFileFound = value; }
        /// <summary>
        /// This class only reads the count and never raises it; it changes only through this
        /// setter.
        /// </summary>
        public int ValidFilesCount { get => _validFilesCount; set => _validFilesCount = value; }

        public void CheckForValidFiles()
        {
            // Distinct drops folder-set objects that several profiles share, under that type's
            // equality, so one set is not walked twice.
            foreach (var monitoredFolders in _processData.GetProfilesForReadingInFiles().Select(profile => profile.MonitoredFolders).Distinct())
            {
                if (ShouldStop()) return;

                foreach (var path in monitoredFolders.Paths)
                {
                    if (ShouldStop()) return;

                    if (monitoredFolders.IncludingSubFolders)
                    {
                        ScanDirectoryRecursive(path);
                    }
                    else
                    {
                        ScanDirectory(path);
                    }
                }
            }
        }

        void ScanDirectoryRecursive(string path)
        {
            try
            {
                ScanDirectory(path);

                // Every nested directory is yielded here and scanned at a single level; an
                // exception while enumerating, such as an inaccessible subfolder, abandons the
                // rest of this tree after it is reported.
                foreach (string directory in Directory.EnumerateDirectories(path, Constants.cWildCardCharacter.ToString(), SearchOption.AllDirectories))
                {
                    if (ShouldStop()) return;

                    ScanDirectory(directory);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                Notification.ReportGeneralError(PDFShared.Resources.ErrorProcessingDirectory + " " + System.Environment.NewLine + System.Environment.NewLine + path + System.Environment.NewLine + (ex.InnerException ?? ex).Message, out _);
            }
        }

        void ScanDirectory(string path)
        {
            try
            {
                if (_scannedDirectories.Contains(path))
                {
                    return;
                }
                else
                {
                    foreach (string file in Directory.EnumerateFiles(path, Constants.cWildCardCharacter.ToString(), SearchOption.TopDirectoryOnly))
                    {
                        if (ShouldStop())
                            return;

                        RaiseValidFileFound(file);
                    }

                    _scannedDirectories.Add(path);
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                Notification.ReportGeneralError(PDFShared.Resources.ErrorProcessingDirectory + " " + System.Environment.NewLine + System.Environment.NewLine + path + System.Environment.NewLine + (ex.InnerException ?? ex).Message, out _);
            }
        }

        void RaiseValidFileFound(string filePath)
        {
            try
            {
                // A handler exception is caught here, so one failing file does not stop the
                // remaining files of the directory.
                OnValidFileFound?.Invoke(this, new StringEventArgs { FilePath = filePath });
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                Notification.ReportGeneralError(PDFShared.Resources.ErrorReadingFile + " " + System.Environment.NewLine + System.Environment.NewLine + filePath + System.Environment.NewLine + (ex.InnerException ?? ex).Message, out _);
            }
        }

        bool ShouldStop()
        {
            bool limitReached = false;

            if (!_processData.Valid)
            {
                // Only invalid process data imposes the limit; e.g. ValidFilesCount 9 continues
                // and 10 stops.
                limitReached = ValidFilesCount >= _maxFilesWhenInvalid;
            }

            // Shutdown stops the walk whatever the process data's state.
            return ShutdownWatcher.Instance.IsShuttingDown | limitReached;
        }

        public class StringEventArgs : EventArgs
        {
            string _filePath;

            public StringEventArgs()
            {
            }

            public string FilePath { get => _filePath; set => _filePath = value; }
        }
    }
}
