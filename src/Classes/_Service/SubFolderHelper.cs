/*
 * Gathers every monitored folder path from the given profiles into one sorted list without
 * duplicates. Where a profile's monitored-folder settings ask for subfolders, every nested
 * directory below each path is added as well.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PDFShared.Classes._Service
{
    // Static helper to find and return all subfolder paths used by all enabled profiles
    public static class SubFolderHelper
    {
        // Gets all folder paths (including subfolder)
        public static List<string> GetFolderPaths(List<Profile> profiles)
        {
            // A set, so a folder watched by several profiles, or reached both directly and as a
            // subfolder, appears only once.
            var allMonitoredFolderPaths = new HashSet<string>();
            foreach (var profile in profiles)
            {
                foreach (var folderPath in profile.MonitoredFolders.Paths)
                {
                    allMonitoredFolderPaths.Add(folderPath);
                    if (profile.MonitoredFolders.IncludingSubFolders)
                    {
                        try
                        {
                            // If enumeration throws, for example on a missing folder or denied
                            // access, the error is logged with that folder path. The base path,
                            // added above, stays in the result, and the loop moves on to the next
                            // folder.
                            foreach (var subfolderPath in Directory.GetDirectories(folderPath, "*",
                                SearchOption.AllDirectories))
                            {
                                allMonitoredFolderPaths.Add(subfolderPath);
                            }
                        }
                        catch (Exception e)
                        {
                            ErrorLog.Instance.Add(new ErrorLogItem(e, folderPath));
                            continue;
                        }
                    }
                }
            }

            // Sorted with the default string comparer, so the order does not depend on the order
            // of the profiles.
            return allMonitoredFolderPaths.OrderBy(x => x).ToList();
        }
    }
}
