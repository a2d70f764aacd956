/*
 * Decides whether and when a failed item may be tried again. MaxRetries attempts are spread evenly
 * over a window of TimeSpanValue units of DateUnit. Each public query first checks Active and the
 * tries left, which come from the count of the item's RetryErrors. It then measures the time since
 * the last ErrorInfo of that RetryInfo. The class reports the tries left, the next try time as
 * text, and whether a retry record should be deleted.
 */
using System;
using PDFShared.Classes._Retry;
using static System.String;

namespace PDFShared.Classes._Profile
{
    public class RetrySettings
    {
        private bool _active;
        private int _maxRetries = 3;
        private int _timeSpanValue = 1;
        private DateUnits _dateUnit = DateUnits.Hour;

        public enum DateUnits
        {
            Second,
            Minute,
            Hour,
            Day
        }

        public RetrySettings() { }

        public bool Active
        {
            get => _active;
            set => _active = value;
        }

        public int MaxRetries
        {
            get => _maxRetries;
            set => _maxRetries = value;
        }

        public int TimeSpanValue
        {
            get => _timeSpanValue;
            set => _timeSpanValue = value;
        }

        public DateUnits DateUnit
        {
            get => _dateUnit;
            set => _dateUnit = value;
        }

        // Methods Public

        public bool GetIsTimeForNextTry(RetryInfo retryInfo)
        {
            // When inactive or out of tries it is never time, and the last error's timestamp is
            // not read at all.
            if (!Active || GetRemainingTries(retryInfo) == 0)
            {
                return false;
            }

            var minTimeBetweenTries = GetTimeBetweenTriesInterval();

            // Compares the current UTC time with the last error's UTC TimeStamp. For example, 1
            // Hour with MaxRetries 3 gives 3600 / 3 = 1200 s, so a try becomes due 20 minutes
            // after the last error.
            return DateTime.UtcNow - retryInfo.GetLastErrorInfo().TimeStamp >= minTimeBetweenTries;
        }

        public string GetTimeForNextTry(RetryInfo retryInfo)
        {
            if (!Active || GetRemainingTries(retryInfo) == 0)
            {
                return Resources.Strings.None;
            }

            var minTimeBetweenTries = GetTimeBetweenTriesInterval();
            // Uses the local timestamp and compares it with DateTime.Now, so the shown time is
            // local. A time already passed shows the "now" string instead of a date.
            var nextTryDateTime = retryInfo.GetLastErrorInfo().LocalDateTime.Add(minTimeBetweenTries);

            return nextTryDateTime > DateTime.Now ? nextTryDateTime.ToString(AppData.OriginalCulture) : Resources.Strings.Now;
        }

        public string GetRemainingTriesAsString(RetryInfo retryInfo)
        {
            return Format("{0} {1}", GetRemainingTries(retryInfo), Resources.Strings.Remaining_Tries);
        }

        public bool GetShouldBeDeleted(RetryInfo retryInfo)
        {
            const int deleteTimeThresholdInDays = 7;

            // Deletes at once when these settings are inactive, when no tries are left, or when
            // the attached profile's own retry settings are switched off. A null Profile skips
            // that last check. Otherwise the record is deleted 7 days after its last error.
            if (!Active || GetRemainingTries(retryInfo) == 0 || retryInfo.Profile?.General.RetrySettings.Active == false)
            {
                return true;
            }

            return (DateTime.UtcNow - retryInfo.GetLastErrorInfo().TimeStamp).TotalDays >= deleteTimeThresholdInDays;
        }

        public int GetRemainingTries(RetryInfo retryInfo)
        {
            // Clamps at 0 instead of going negative. For example, 5 errors with MaxRetries 3 gives
            // 0.
            if (!Active || retryInfo.RetryErrors.Count >= MaxRetries)
            {
                return 0;
            }

            return MaxRetries - retryInfo.RetryErrors.Count;
        }

        public static string GetDescription(DateUnits dateUnit)
        {
            switch (dateUnit)
            {
                case DateUnits.Second:
                    return Resources.Strings.Second_s;
                case DateUnits.Minute:
                    return Resources.Strings.Minute_s;
                case DateUnits.Hour:
                    return Resources.Strings.Hour_s;
                case DateUnits.Day:
                    return Resources.Strings.Day_s;
                default:
                    return Empty;
            }
        }

        // Methods Private

        private TimeSpan GetTimeBetweenTriesInterval()
        {
            // Side effect: it writes MaxRetries back raised to at least 1, so the division below
            // never divides by zero, and a stored 0 stays 1 afterwards.
            MaxRetries = Math.Max(MaxRetries, 1);

            // Integer division truncates: 100 seconds over 3 retries gives 33 s.
            return TimeSpan.FromSeconds(GetTotalTimeSpanSeconds() / MaxRetries);
        }

        private int GetTotalTimeSpanSeconds()
        {
            TimeSpan timeSpan;
            
            switch (DateUnit)
            {
                case DateUnits.Second:
                    timeSpan = TimeSpan.FromSeconds(TimeSpanValue);
                    break;
                case DateUnits.Minute:
                    timeSpan = TimeSpan.FromMinutes(TimeSpanValue);
                    break;
                case DateUnits.Hour:
                    timeSpan = TimeSpan.FromHours(TimeSpanValue);
                    break;
                case DateUnits.Day:
                    timeSpan = TimeSpan.FromDays(TimeSpanValue);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Whole seconds only, since the cast drops any fraction.
            return (int)timeSpan.TotalSeconds;
        }
    }
}
