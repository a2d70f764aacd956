/*
 * Holds run state for the whole process as static properties that any code can read and write, so
 * every part sees the same values. The two Reset methods put their info texts back to the empty
 * starting value. Unset values keep their defaults: the times start as DateTime.MinValue and the
 * counts start at 0.
 */
using System;

namespace PDFShared.Classes
{
    /// <summary>
    /// Run state shared between the parts of the program: what is being done now, counters and the
    /// times of the last events.
    /// </summary>
    public static class IPCData
    {
        #region Public Enums

        /// <summary>
        /// Idle is the first member, so ExecutionStatus reads Idle until something sets it.
        /// </summary>
        public enum ExecutionStates
        {
            Idle,
            StartCheck,
            StartProcessor
        }

        #endregion Public Enums

        #region Public Properties

        public static ExecutionStates ExecutionStatus { get; set; }

        public static bool CancelPostProcessing { get; set; }

        public static bool ShutDownProcesses { get; set; }

        public static bool MessageDisplayedMachineLearningDLLs { get; set; }

        public static DateTime LastAutoReport { get; set; }

        public static DateTime LastNewFilesFound { get; set; }

        public static DateTime LastProcessingDetails { get; set; }

        public static int ProcessorCurrentCount { get; set; }

        public static int WatcherCurrentCount { get; set; }

        public static string SecondarySubgroupInfo { get; set; } = string.Empty;

        public static string WaitingForAdditionalFilesInfo { get; set; } = string.Empty;

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// This resets to an empty string, the same as the initial value, so readers never see null
        /// unless a caller assigns null.
        /// </summary>
        public static void ResetSecondarySubgroupInfo()
        {
            SecondarySubgroupInfo = string.Empty;
        }

        public static void ResetWaitingForAdditionalFilesInfo()
        {
            WaitingForAdditionalFilesInfo = string.Empty;
        }

        #endregion Public Methods
    }
}
