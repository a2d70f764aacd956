/*
 * Maps each PDF's original path to a path that exists on disk, preferring the original and falling
 * back to its current path. The map is filled from PDFInfos on the first lookup, AddLocation
 * replaces single entries, and each lookup reports whether the resolved path exists.
 */
using System.Collections.Generic;
using System.IO;

namespace PDFShared.Classes
{
    public class FileLocationProvider
    {
        public static readonly FileLocationProvider Instance = new FileLocationProvider();
        bool isInitialized;
        Dictionary<string, string> locations = new Dictionary<string, string>();

        public FileLocationProvider()
        {
            
        }

        void Initialize()
        {
            foreach (PDFInfo PDFInfo in PDFInfos.Instance.GetPDFInfosEnumerated(true))
            {
                string originalPath = PDFInfo.OriginalPath.GetFullPath();
                string currentPath = PDFInfo.CurrentPath.GetFullPath();

                // Existing keys are kept, so entries added before the first lookup survive, and a
                // duplicate original keeps its first match.
                if (!locations.ContainsKey(originalPath))
                {
                    if (File.Exists(originalPath))
                    {
                        locations.Add(originalPath, originalPath);
                    }
                    else if (File.Exists(currentPath))
                    {
                        locations.Add(originalPath, currentPath);
                    }
                }
            }

            isInitialized = true;
        }

        public void AddLocation(string originalPath, string currentPath)
        {
            // Removing first drops a stale entry when neither path exists anymore.
            if (locations.ContainsKey(originalPath))
            {
                locations.Remove(originalPath);
            }

            if (File.Exists(originalPath))
            {
                locations.Add(originalPath, originalPath);
            }
            else if (File.Exists(currentPath))
            {
                locations.Add(originalPath, currentPath);
            }
        }

        public bool TryGetFileLocation(string originalPath, out string currentPath)
        {
            if (!isInitialized)
            {
                Initialize();
            }

            // Unmapped paths resolve to themselves, so the result still tells whether the given
            // path exists.
            currentPath = originalPath;

            if (locations.ContainsKey(originalPath))
            {
                currentPath = locations[originalPath];
            }

            return File.Exists(currentPath);
        }
    }
}
