using System;

namespace PDFShared.Classes
{
    /// <summary>
    /// What a report covers and where it goes.
    /// </summary>
    public class ReportSettings
    {
        /// <summary>
        /// Auto: a report of the schedule in the report options, stored and/or sent as they say.
        /// </summary>
        public enum OutputTargets
        {
            Auto
        }

        public ReportSettings()
        {
        }

        public OutputTargets OutputTarget { get; set; }

        public ReportGenerator.Periods Period { get; set; }

        public DateTime DateFrom { get; set; }

        public DateTime DateTo { get; set; }
    }
}
