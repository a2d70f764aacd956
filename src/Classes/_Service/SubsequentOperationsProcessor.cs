using System.Linq;

namespace PDFShared.Classes._Service
{
    // Class that can perform subsequent operations on files that don't match any profile or produce errors
    public class SubsequentOperationsProcessor
    {
        public SubsequentOperationsProcessor()
        {
        }

        // Description: Called on an item that did not match any profile. First profile by name that moves
        // non-matching files will be used for subsequent operations to perform
        // Return: N/A
        public static void ApplyActionsOnNoMatch(ProcessData processData, ProcessedItem processedItem,
            out bool hasMovedFile, out bool hasSentEmail)
        {
            // Outputs start false so callers get a defined result when no profile qualifies.
            hasMovedFile = false;
            hasSentEmail = false;

            // Grab first profile that has subsequent operation of move items present
            var firstMatch = processData.ProfilesWithSubsequentOperations.OrderBy(x => x.General.Name)
                .FirstOrDefault(x => x.SubsequentOperations.MoveFilesNotMatchingFilterCriteria);
            // Ordering by name makes the choice repeatable when several profiles move non-matching
            // files; with none, the file stays where it is.
            if (firstMatch != null)
                FileHelper.MoveFileReportErrors(processData.PDFInfo.CurrentPath.GetFullPath(),
                    firstMatch.SubsequentOperations.PathForFilesNotMatchingFilterCriteria, processedItem,
                    processData.PDFInfo, out hasMovedFile, out hasSentEmail);
        }

        // Description: Called on an item that caused any error during its processing. Profile that processed the item during matching step
        // will be used for subsequent operations to perform
        // Return: N/A
        public static void ApplyActionsOnError(ProcessData processData, ProcessedItem processedItem,
            out bool hasMovedFile, out bool hasSentEmail)
        {
            // Both flags stay false when the owning profile is gone or does not move failed files.
            hasMovedFile = false;
            hasSentEmail = false;

            // Grab the profile that processed the item
            var match = processData.AllProfiles.FirstOrDefault(x => x.General.Id == processedItem.ProfileId);
            // Only the profile whose Id was recorded on the item is used, unlike the no-match
            // case, which picks by name among all candidates.
            if (match != null && match.SubsequentOperations.MoveFilesCausingAnyErrors)
                FileHelper.MoveFileReportErrors(processData.PDFInfo.CurrentPath.GetFullPath(),
                    match.SubsequentOperations.PathForFilesCausingAnyErrors, processedItem,
                    processData.PDFInfo, out hasMovedFile, out hasSentEmail);
        }
    }
}
