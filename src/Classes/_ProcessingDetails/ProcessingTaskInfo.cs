/*
 * Holds the record of one processing task as plain mutable properties: the profile it ran under,
 * its start and end times, its status, details, error text and task type. No logic ties these
 * values together.
 */
using PDFShared.Classes._Profile;
using System;

namespace PDFShared.Classes._ProcessingDetails
{
    public class ProcessingTaskInfo
    {
        /// <summary>
        /// Defaults to -1 rather than 0, so an id that was never set can be told apart from a real
        /// one.
        /// </summary>
        private int _profileId = -1;

        public int ProfileId
        {
            get => _profileId;
            set => _profileId = value;
        }

        private string _profileName = string.Empty;

        public string ProfileName
        {
            get => _profileName;
            set => _profileName = value;
        }

        /// <summary>
        /// Set to the UTC time at construction. EndTime instead stays DateTime.MinValue until
        /// someone assigns it, so a MinValue end time means it was never set.
        /// </summary>
        private DateTime _startTime = DateTime.UtcNow;

        public DateTime StartTime
        {
            get => _startTime;
            set => _startTime = value;
        }

        private DateTime _endTime = DateTime.MinValue;

        public DateTime EndTime
        {
            get => _endTime;
            set => _endTime = value;
        }

        private TaskData.TaskProcessStatus _processStatus;

        public TaskData.TaskProcessStatus ProcessStatus
        {
            get => _processStatus;
            set => _processStatus = value;
        }

        private string _details = string.Empty;
        public string Details
        {
            get => _details;
            set => _details = value;
        }

        private string _errorMessage = string.Empty;

        public string ErrorMessage
        {
            get => _errorMessage;
            set => _errorMessage = value;
        }

        private TaskSettings.Types _taskType;

        public TaskSettings.Types TaskType
        {
            get => _taskType;
            set => _taskType = value;
        }
    }
}
