/*
 * Decides whether work may run right now. Only the start-check and start-processor states are
 * restricted. For those two states, the processing options can confine running to chosen weekdays
 * and a daily time range. Every other state may always run.
 */
using System;
using System.Linq;

namespace PDFShared.Classes._Service
{
    public class EnvironmentValidator
    {
        public EnvironmentValidator()
        {
        }

        public static bool GetCanRun()
        {
            if (IsProcessingState(IPCData.ExecutionStatus))
            {
                return IsWithinProcessingWindow();
            }
            return true;
        }

        public static bool GetCanRun(IPCData.ExecutionStates executionState)
        {
            if (IsProcessingState(executionState))
            {
                return IsWithinProcessingWindow();
            }
            return true;
        }

        static bool IsProcessingState(IPCData.ExecutionStates executionState)
        {
            return new[] { IPCData.ExecutionStates.StartCheck, IPCData.ExecutionStates.StartProcessor }.Contains(executionState);
        }

        static bool IsWithinProcessingWindow()
        {
            // Puts the current hour, minute and second onto the fixed reference date, so only the
            // time of day counts when compared with ProcessFrom and ProcessTo; e.g. 14:30:05 adds
            // 14 h, 30 min and 5 s to that date.
            var timeNow = _Options.OptionsProcessing.cDateForLimitProcessingWindow
                                                    .AddHours(DateTime.Now.Hour)
                                                    .AddMinutes(DateTime.Now.Minute)
                                                    .AddSeconds(DateTime.Now.Second);

            var variables = _Options.Options.Instance.Processing;

            if (variables.LimitProcessingWindow)
            {
                // The range is half-open: a time exactly equal to ProcessTo falls outside it, and
                // the weekday must also be listed.
                return variables.ProcessWeekdays.Contains(DateTime.Now.DayOfWeek) && timeNow >= variables.ProcessFrom && timeNow < variables.ProcessTo;
            }
            else
            { 
                return true; 
            }
        }
    }
}
