using System;
using Microsoft.Identity.Client;
using Newtonsoft.Json;

namespace PDFShared.Classes
{
    /// <summary>
    /// One entry of the error log: when and where an exception happened and what it said.
    /// </summary>
    public class ErrorLogItem
    {
        #region Public Constructors

        [JsonConstructor]
        private ErrorLogItem()
        {
        }

        public ErrorLogItem(Exception exception) : this(exception, string.Empty)
        {
        }

        public ErrorLogItem(Exception exception, string additionalInformation)
        {
            OccurrenceTime = DateTime.Now;
            ExceptionType = exception.GetType().FullName;
            ExceptionMessage = exception.Message ?? string.Empty;
            StackTrace = exception.StackTrace;
            AdditionalInformation = additionalInformation;
        }

        /// <summary>
        /// The sign-in error code is kept in front of the message.
        /// </summary>
        public ErrorLogItem(MsalException exception, string additionalInformation) : this((Exception)exception, additionalInformation)
        {
            ExceptionMessage = exception.ErrorCode + ": " + ExceptionMessage;
        }

        #endregion Public Constructors

        #region Public Properties

        public DateTime OccurrenceTime { get; set; }

        public ErrorLog.ApplicationNames ApplicationName { get; set; }

        public string ExceptionType { get; set; }

        public string ExceptionMessage { get; set; } = string.Empty;

        public string StackTrace { get; set; }

        public string AdditionalInformation { get; set; }

        #endregion Public Properties
    }
}
