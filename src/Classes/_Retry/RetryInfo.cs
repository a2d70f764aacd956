/*
 * Records one PDF whose processing failed and which waits to be retried. It keeps the profile, the
 * original and current paths, the first error and each later retry error. Profile and PDFInfo are
 * left out of JSON, so after deserialization only ProfileId and ProfileName name the profile.
 * Profile must be attached again before GetLogItemValues reads its retry settings. Timing
 * decisions go to RetrySettings, which reads RetryErrors.Count and the last ErrorInfo. The static
 * caption and value helpers build two-line text with non-breaking spaces for log items.
 */
using PDFShared.Classes._Profile;
using PDFShared.Classes._Service;
using static PDFShared.Classes._Service.ProcessData;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using static System.String;

namespace PDFShared.Classes._Retry
{
    public class RetryInfo
    {
        private Profile _profile;
        [JsonIgnore]
        public Profile Profile
        {
            get => _profile;
            set => _profile = value;
        }

        private int _profileId = -1;
        public int ProfileId
        {
            get => _profileId;
            set => _profileId = value;
        }

        private string _profileName = Empty;
        public string ProfileName
        {
            get => _profileName;
            set => _profileName = value;
        }

        private PDFInfo _pdfInfo;

        [JsonIgnore]
        public PDFInfo PDFInfo
        {
            get => _pdfInfo;
            set => _pdfInfo = value;
        }

        private string _originalPath = Empty;

        public string OriginalPath
        {
            get => _originalPath;
            set => _originalPath = value;
        }

        private string _currentPath = Empty;

        public string CurrentPath
        {
            get => _currentPath;
            set => _currentPath = value;
        }

        /// <summary>
        /// Starts as a non-null ErrorInfo with MinValue timestamps. GetLastErrorInfo therefore
        /// never returns null, even before any error is recorded, and elapsed-time checks against
        /// this default count as long past.
        /// </summary>
        private ErrorInfo _initialError = new ErrorInfo();

        public ErrorInfo InitialError
        {
            get => _initialError;
            set => _initialError = value;
        }

        /// <summary>
        /// Each entry is one failed retry. RetrySettings subtracts this count from MaxRetries to
        /// get the tries left.
        /// </summary>
        private List<ErrorInfo> _retryErrors = new List<ErrorInfo>();

        public List<ErrorInfo> RetryErrors
        {
            get => _retryErrors;
            set => _retryErrors = value;
        }

        /// <summary>
        /// Keeps a UTC TimeStamp, which RetrySettings uses for elapsed-time checks, and a
        /// LocalDateTime, which it uses for the shown next try time.
        /// </summary>
        public class ErrorInfo
        {
            private int _pdfInfoId = -1;
            private DateTime _timeStamp = DateTime.MinValue;
            private DateTime _localDateTime = DateTime.MinValue;
            private ProcessData.ProcessScopes _processScope;
            private TaskSettings.Types _taskType;
            private string _taskName = Empty;
            private string _errorMessage = Empty;

            public int PDFInfoId
            {
                get => _pdfInfoId;
                set => _pdfInfoId = value;
            }

            public DateTime TimeStamp
            {
                get => _timeStamp;
                set => _timeStamp = value;
            }

            public DateTime LocalDateTime
            {
                get => _localDateTime;
                set => _localDateTime = value;
            }

            public ProcessData.ProcessScopes ProcessScope
            {
                get => _processScope;
                set => _processScope = value;
            }

            public TaskSettings.Types TaskType
            {
                get => _taskType;
                set => _taskType = value;
            }

            public string TaskName
            {
                get => _taskName;
                set => _taskName = value;
            }

            public string ErrorMessage
            {
                get => _errorMessage;
                set => _errorMessage = value;
            }
        }

        // Methods Public

        public bool GetIsEqualTo(RetryInfo other)
        {
            // Matches on both paths and the profile id only. Names, errors and timestamps are
            // ignored.
            return OriginalPath == other.OriginalPath
                && CurrentPath == other.CurrentPath
                && ProfileId == other.ProfileId;
        }

        public ErrorInfo GetLastErrorInfo()
        {
            // Returns the newest retry error if there is one, and the initial error otherwise.
            return RetryErrors.LastOrDefault() ?? InitialError;
        }

        public bool GetWaitingTimeIsOver(RetrySettings retrySettings)
        {
            return retrySettings.GetIsTimeForNextTry(this);
        }

        public static string GetLogItemCaption()
        {
            // Its two caption lines line up with the two lines of GetLogItemValues: next try, then
            // remaining tries.
            return ReplaceWhiteSpace($"{Resources.Strings.Next_Try}: " + Environment.NewLine +

                                     $"{Resources.Strings.Remaining_Tries}: ");
        }

        public static string GetLogItemValuesWithNoFurtherTries()
        {
            // Used in place of GetLogItemValues when no tries remain, with the same two-line
            // layout.
            return ReplaceWhiteSpace(Resources.Strings.None + Environment.NewLine +

                                     Resources.Strings.None + 
                                     Resources.Strings.Remaining_Tries);
        }

        public string GetLogItemValues()
        {
            // Requires Profile to be set. Because Profile is excluded from JSON, it is null after
            // deserialization until it is attached again.
            var nextTry = Profile.General.RetrySettings.GetTimeForNextTry(this);
            var tries = Profile.General.RetrySettings.GetRemainingTriesAsString(this);

            return ReplaceWhiteSpace($"{nextTry}" + Environment.NewLine +
                                     $"{tries}");
        }

        public static string ReplaceWhiteSpace(string text)
        {
            // Replaces only the plain space U+0020 with the non-breaking U+00A0, so each line
            // stays whole when shown. Tabs and other whitespace are left as they are.
            return text.Replace(' ', '\u00A0');
        }
    }
}
