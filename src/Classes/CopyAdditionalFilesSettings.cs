/*
 * Holds whether leftover files are copied and the waiting time in seconds, with no range checks on
 * either.
 */
namespace PDFShared.Classes
{
    public class CopyAdditionalFilesSettings
    {
        bool iCopyRemainingFiles = false;
        /// <summary>
        /// Defaults to zero seconds until set.
        /// </summary>
        int iWaitingTimeInSeconds;

        public bool CopyRemainingFiles
        {
            get { return iCopyRemainingFiles; }
            set { iCopyRemainingFiles = value; }
        }

        public int WaitingTimeInSeconds
        {
            get { return iWaitingTimeInSeconds; }
            set { iWaitingTimeInSeconds = value; }
        }
    }
}
