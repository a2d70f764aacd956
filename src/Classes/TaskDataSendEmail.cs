using System.Collections.Generic;

namespace PDFShared.Classes
{
    /// <summary>
    /// Specifies task data for SendEmail tasks.
    /// </summary>
    public class TaskDataSendEmail : TaskData
    {
        #region fields

        /// <summary>
        /// String fields start empty rather than null, so a new instance can be read without null
        /// checks.
        /// </summary>
        private string sourceFilePath = string.Empty;
        /// <summary>
        /// Starts as an empty list, so "no extra attachments" is an empty list rather than null.
        /// The setter still accepts null.
        /// </summary>
        private List<string> additionalAttachmentFilePaths = new List<string>();
        private string recipientEmailAddress = string.Empty;
        /// <summary>
        /// Stays empty until a send attempt records a response.
        /// </summary>
        private string response = string.Empty;

        #endregion fields

        #region constructors

        /// <summary>
        /// Initializes a new instance of the TaskDataSendEmail class.
        /// </summary>
        public TaskDataSendEmail() { }

        #endregion constructors

        #region properties

        /// <summary>
        /// Gets or sets a path or web address to a source file.
        /// </summary>
        public string SourceFilePath
        {
            get
            {
                return sourceFilePath;
            }
            set
            {
                sourceFilePath = value;
            }
        }

        /// <summary>
        /// Gets or sets a collection of paths (or web addresses) to additional email attachments.
        /// </summary>
        public List<string> AdditionalAttachmentFilePaths
        {
            get
            {
                return additionalAttachmentFilePaths;
            }
            set
            {
                // The list is stored by reference, so later changes by the caller to the same list
                // show up here.
                additionalAttachmentFilePaths = value;
            }
        }

        /// <summary>
        /// Gets or sets a recipient email address.
        /// </summary>
        public string RecipientEmailAddress
        {
            get
            {
                return recipientEmailAddress;
            }
            set
            {
                recipientEmailAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets any response (normally an error message) received after attempting to send an email.
        /// </summary>
        public string Response
        {
            get
            {
                return response;
            }
            set
            {
                response = value;
            }
        }        
        #endregion properties

        #region methods

        /// <summary>
        /// Returns a copy of the current object.
        /// </summary>
        /// <returns>A copied object or null.</returns>
        public override object GetCopy()
        {
            // Unlike the split data, nothing is marked JsonIgnore here. The serializer copy is
            // returned with no fields restored by hand.
            return Serializer.GetObjectCopy<TaskDataSendEmail>(this);
        }

        #endregion methods
    }
}
