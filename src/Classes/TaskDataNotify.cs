using System;
using System.Collections.Generic;

namespace PDFShared.Classes
{
    /// <summary>
    /// Contains the data that is recorded to the log file about a file that has been processed by a notify task.
    /// </summary>
    public class TaskDataNotify : TaskData
    {
        /// <summary>
        /// Only None and Notify exist. The default for a new record is None.
        /// </summary>
        public enum Types
        {
            None,
            Notify
        }

        /// <summary>
        /// Separate from TaskProcessStatus. It adds Retry, which has no matching process status.
        /// </summary>
        public enum NotificationTypes
        {
            None,
            Success,
            Error,
            NoMatch,
            NoText,
            Retry
        }

        private Types fType;
        private NotificationTypes fNotificationType;
        /// <summary>
        /// Starts as an empty list, and the setter replaces the whole list.
        /// </summary>
        private List<string> fRecipients = new List<string>();
        private string fProfileName = string.Empty;
        private string fResponse = string.Empty;

        public TaskDataNotify()
        {
        }

        /// <summary>
        /// The type of the notify task data
        /// </summary>
        public Types Type
        {
            get { return fType; }
            set { fType = value; }
        }

		/// <summary>
		/// The notification type
		/// </summary>
		public NotificationTypes NotificationType
        {
            get { return fNotificationType; }
            set { fNotificationType = value; }
        }

        /// <summary>
        /// The recipients that will receive the notification
        /// </summary>
        public List<string> Recipients
        {
            get { return fRecipients; }
            set { fRecipients = value; }
        }

        /// <summary>
        /// The name of the profile to use
        /// </summary>
        public string ProfileName
        {
            get { return fProfileName; }
            set { fProfileName = value; }
        }

        /// <summary>
        /// The message to show in the user interface
        /// </summary>
        public string Response
        {
            get { return fResponse; }
            set { fResponse = value; }
        }

        public override object GetCopy()
        {
            return Serializer.GetObjectCopy<TaskDataNotify>(this);
        }

        public string GetNotificationDescription()
        {
            return GetNotificationDescription(NotificationType);
        }

        /// <summary>
        /// NoMatch shows the profile name when one is set, falling back to the Unmatched text. None
        /// and any unlisted value give an empty string.
        /// </summary>
        public string GetNotificationDescription(NotificationTypes notificationType)
        {
            switch (notificationType)
            {
                case NotificationTypes.Success:
                    return Strings.Success;

                case NotificationTypes.Error:
                    return Strings.Error;

                case NotificationTypes.NoMatch:
                    if (string.IsNullOrEmpty(ProfileName))
                    {
                        return Strings.Unmatched;
                    }
                    else
                    {
                        return ProfileName;
                    }

                case NotificationTypes.NoText:
                    return Strings.NoText;

                case NotificationTypes.Retry:
                    return Strings.RetryNotificationDescription;
                
                default:
                    return string.Empty;
            }
        }
    }
}
