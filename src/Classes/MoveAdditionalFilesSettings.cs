/*
 * Mutable settings holder with no validation, so WaitingTimeInSeconds accepts zero or negative
 * values unchanged.
 */
namespace PDFShared.Classes
{
    public class MoveAdditionalFilesSettings
    {
        public MoveAdditionalFilesSettings()
        {

        }


        public bool MoveRemainingFiles { get; set; }
        public int WaitingTimeInSeconds { get; set; }
        public bool DeleteParentDirectoryIfEmpty { get; set; }
    }
}
