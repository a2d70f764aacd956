using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PDFShared.Properties;

namespace PDFShared.Classes._Service
{
    /// <summary>
    /// This class complements the relation Path &lt;-&gt; Date by complementing this with a date representing the first time the file was detected.
    /// </summary>
    public class FileGroupDetectionDateManager
    {
        private FileGroupDetectionDateManager()
        {
        }

        /// <summary>
        /// Loaded once from the app data file when the type is first used.
        /// </summary>
        public static readonly FileGroupDetectionDateManager Instance = Load();

        Dictionary<string, DateTime> _detectionDateByPath = new Dictionary<string, DateTime>();

        public Dictionary<string, DateTime> DetectionDateByPath { get => _detectionDateByPath; set => _detectionDateByPath = value; }

        /// <summary>
        /// Get the detection date for a path. Before returning this detection date <see cref="DateTime.UtcNow"/> is assigned if no date has been stored.  
        /// </summary>
        /// <returns>DetectionDate</returns>
        public DateTime GetStartTime(string path)
        {
            // The first lookup stores the current UTC time and saves at once, so the first
            // detection time survives a restart.
            if (!DetectionDateByPath.ContainsKey(path))
            {
                DetectionDateByPath.Add(path, DateTime.UtcNow);
                Save();
            }

            return DetectionDateByPath[path];
        }

        /// <summary>
        /// Should remove path and detection date association after the file has been processed or no longer exists. 
        /// </summary>
        public void Remove(string path)
        {
            if (DetectionDateByPath.ContainsKey(path))
            {
                DetectionDateByPath.Remove(path);
            }

            // Saves even when the path was not present.
            Save();
        }

        void RemoveMissingFiles()
        {
            // Keys are copied with ToList before removal, because changing the dictionary while
            // enumerating its keys would throw.
            DetectionDateByPath.Keys.Where(path => !File.Exists(path)).ToList().ForEach(RemovePath);
        }

        void Save()
        {
            new Serializer(AppData.GetAppDataPath(Constants.FileGroupDetectionDate)).TrySave(this, out _, true);
        }

        static FileGroupDetectionDateManager Load()
        {
            // On a successful load, entries for files that no longer exist are dropped. If loading
            // yields null, an empty manager is used instead.
            if (new Serializer(AppData.GetAppDataPath(Constants.FileGroupDetectionDate)).Load(out FileGroupDetectionDateManager loaded))
            {
                loaded.RemoveMissingFiles();
            }

            return loaded ?? new FileGroupDetectionDateManager();
        }

        void RemovePath(string path)
        {
            DetectionDateByPath.Remove(path);
        }
    }
}
