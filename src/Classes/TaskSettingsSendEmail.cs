using System.Collections.Generic;
using PDFShared.Classes._Options;

namespace PDFShared.Classes
{
    /// <summary>
    /// Specifies task settings in order to work with the XML or JSON 
    /// and a task processing class inherited from a TaskProcessBase class.
    /// </summary>
    public class TaskSettingsSendEmail : TaskSettings
    {
        #region enums

        /// <summary>
        /// Where the recipient address comes from.
        /// </summary>
        public enum RecipientTypes
        {
            /// <summary>
            /// The address is given in Recipient.
            /// </summary>
            Fixed,
            /// <summary>
            /// The address is the value of the data placeholder in RecipientPlaceholder.
            /// </summary>
            Placeholder
        }

        #endregion enums

        #region constructors

        /// <summary>
        /// Initializes a new instance of the TaskSettingsSendEmail class.
        /// </summary>
        public TaskSettingsSendEmail()
        {
        }

        #endregion constructors

        #region properties

        public RecipientTypes RecipientType { get; set; }

        /// <summary>
        /// One or more addresses, separated by ';'.
        /// </summary>
        public string Recipient { get; set; } = string.Empty;

        public string RecipientPlaceholder { get; set; } = string.Empty;

        public string CC { get; set; } = string.Empty;

        public string BCC { get; set; } = string.Empty;

        public string Subject { get; set; } = string.Empty;

        public string Message { get; set; } = string.Empty;

        public bool SendHTMLMessage { get; set; }

        /// <summary>
        /// When set, the processed PDF itself is not attached.
        /// </summary>
        public bool SendWithoutPrimaryAttachment { get; set; }

        public List<string> AdditionalAttachmentFilePaths { get; set; } = new List<string>();

        /// <summary>
        /// File filters of further files from the PDF's folder to attach, each ending with a
        /// separator (Profile.UpgradeToV2).
        /// </summary>
        public List<string> OtherFilesFromSourceFolder { get; set; } = new List<string>();

        public List<DynamicAttachment> DynamicAttachments { get; set; } = new List<DynamicAttachment>();

        public bool ReplaceSpecialCharactersInAttachmentNames { get; set; }

        public FileEncryptionSettings FileEncryptionSettings { get; set; } = new FileEncryptionSettings();

        /// <summary>
        /// When set, CustomSendSettings are used instead of the App Options transmission settings.
        /// </summary>
        public bool UseCustomSendSettings { get; set; }

        public OptionsTransmissions CustomSendSettings { get; set; } = new OptionsTransmissions();

        /// <summary>
        /// Outlook only: the message is saved as a draft instead of sent.
        /// </summary>
        public bool SaveAsDraft { get; set; }

        /// <summary>
        /// Outlook only: the message is opened for the user instead of sent.
        /// </summary>
        public bool OpenDraft { get; set; }

        #endregion properties

        #region methods

        /// <summary>
        /// Returns the type of this task.
        /// </summary>
        /// <returns>A task type.</returns>
        public override Types GetType()
        {
            return Types.SendEmail;
        }

        #endregion methods
    }
}
