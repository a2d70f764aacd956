/*
 * Keeps one shared record, per subgroup ordinality, of the file paths already processed. The
 * private constructor builds an empty set for each value of the ordinality enum, so every lookup
 * by ordinality finds an entry. Reset empties those sets but keeps the keys. Callers add paths as
 * files are processed and later ask whether a path was recorded under a given ordinality.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PDFShared.Classes._Service
{
    // Singleton class to track processing of each subgroup by filepath
    public class SubgroupTracker
    {
        // Instancing
        public static readonly SubgroupTracker Instance = new SubgroupTracker();

        private Dictionary<SubgroupInfo.Ordinalities, HashSet<string>> _trackedProcessedFilesByOrdinality =
            new Dictionary<SubgroupInfo.Ordinalities, HashSet<string>>();

        // Constructor
        private SubgroupTracker()
        {
            Enum.GetValues(typeof(SubgroupInfo.Ordinalities)).Cast<SubgroupInfo.Ordinalities>().ToList()
                .ForEach(CreateOrdinalityEntry);
        }

        public void Reset()
        {
            // Clears each set instead of removing entries, so the indexer lookups in the add and
            // query methods still find every ordinality after a reset.
            _trackedProcessedFilesByOrdinality.Values.Cast<HashSet<string>>().ToList().ForEach(x => x.Clear());
        }

        public void AddProcessedFile(SubgroupInfo.Ordinalities ordinality, string filePath)
        {
            // Adding the same path twice has no effect. Paths are compared with the set's default
            // string comparer, which is case-sensitive.
            _trackedProcessedFilesByOrdinality[ordinality].Add(filePath);
        }

        public void AddProcessedFiles(SubgroupInfo.Ordinalities ordinality, IEnumerable<string> filePaths)
        {
            filePaths.ToList().ForEach(x => AddProcessedFile(ordinality, x));
        }

        public bool GetProcessedFileBelongsToSubgroup(SubgroupInfo.Ordinalities ordinality, string filePath)
        {
            // Returns false for a path never added, or added only under a different ordinality.
            return _trackedProcessedFilesByOrdinality[ordinality].Contains(filePath);
        }

        // Set up Ordinality file storage 
        private void CreateOrdinalityEntry(SubgroupInfo.Ordinalities ord)
        {
            _trackedProcessedFilesByOrdinality.Add(ord, new HashSet<string>());
        }
    }
}
