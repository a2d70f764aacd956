namespace PDFShared.Classes
{
    /// <summary>
    /// A base for task settings used in a TaskSettingsExtended class representing a task file as a structure
    /// in order to work with the XML or JSON and a task processing class inherited from a TaskProcessBase class.
    /// To avoid serializarion errors its mandatory that its properties are from a specifying library or is a primitive data type.
    /// </summary>
    public class TaskSettings : ITaskSettings, IActiveStatus
    {
        #region fields

        /// <summary>
        /// Defaults to false, so a newly built task is inactive until it is selected.
        /// </summary>
        private bool active;

        #endregion fields

        #region enums

        /// <summary>
        /// The list of the task types.
        /// </summary>
        public enum Types
        {
            /// <summary>
            /// A task is not specified.
            /// </summary>
            None = 0,
            /// <summary>
            /// A task is used to rename PDF files.
            /// </summary>
            Rename = 1,
            /// <summary>
            /// A task is used to move PDF files.
            /// </summary>
            Move = 2,
            /// <summary>
            /// A task is used to copy PDF files.
            /// </summary>
            Copy = 3,
            /// <summary>
            /// A task is used to save attachments.
            /// </summary>
            SaveAttachments = 4,
            /// <summary>
            /// A task is used to save extracted pages.
            /// </summary>
            SaveExtract = 5,
            /// <summary>
            /// A task is used to print PDF files.
            /// </summary>
            Print = 6,
            /// <summary>
            /// A task is used to merge PDF files.
            /// </summary>
            Merge = 7,
            /// <summary>
            /// A task is used to split PDF files.
            /// </summary>
            Split = 8,
            /// <summary>
            /// A task is used to send emails with PDF files as attachments.
            /// </summary>
            SendEmail = 9,
            /// <summary>
            /// A task is used to OCR PDF files.
            /// </summary>
            OCR = 10,
            /// <summary>
            /// A task is used to delete PDF files.
            /// </summary>
            Delete = 11,
            /// <summary>
            /// A task is used to add data to an existing pdf template.
            /// </summary>
            UseTemplate = 12,
            /// <summary>
            /// A task is used to protect PDF files.
            /// </summary>
            ChangeFileProtection = 13,
            /// <summary>
            /// A task is used to remove the password from PDF files.
            /// </summary>
            ChangePassword = 14,
        }

        #endregion enums

        #region constructors

        /// <summary>
        /// Initializes a new instance of the TaskSettings class.
        /// </summary>
        public TaskSettings()
        {
        }

        #endregion constructors

        #region properties

        /// <summary>
        /// Gets or sets flag specifying if this item is selected by the user which means that 
        /// a task execution can be run (some selected tasks may be checked as not active if other validation checks found).
        /// </summary>
        public bool Active
        {
            get
            {
                return active;
            }
            set
            {
                active = value;
            }
        }
        #endregion properties

        #region methods

        /// <summary>
        /// Gets a printable value representing the task type.
        /// </summary>
        /// <param name="type">A task type.</param>
        /// <returns>A printable value representing the task type.</returns>
        public static string GetTaskTypeAsString(Types type)
        {
            // Every defined type except None has a case. When a type is added to Types, it needs a
            // case here too, or its label is empty.
            switch (type)
            {
                case Types.Rename:

                    return LocRes.GetString("Task_Rename");

                case Types.Copy:

                    return LocRes.GetString("Task_Copy");

                case Types.Move:

                    return LocRes.GetString("Task_Move");

                case Types.SaveAttachments:

                    return LocRes.GetString("Task_Save_Attachments");

                case Types.SaveExtract:

                    return LocRes.GetString("Task_Save_Extract");

                case Types.Print:

                    return LocRes.GetString("Task_Print");

                case Types.Merge:

                    return LocRes.GetString("Task_Merge");

                case Types.OCR:

                    return LocRes.GetString("Task_OCR");

                case Types.Split:

                    return LocRes.GetString("Task_Split");

                case Types.SendEmail:

                    return LocRes.GetString("Task_SendEmail");

                case Types.Delete:

                    return LocRes.GetString("Task_Delete");

                case Types.ChangePassword:

                    return LocRes.GetString("Task_ChangePassword");

                case Types.ChangeFileProtection:

                    return LocRes.GetString("Task_ChangeFileProtection");

                case Types.UseTemplate:

                    return LocRes.GetString("Task_UseTemplate");

            }

            // Reached for None and for any value outside the enum, such as a cast integer. Callers
            // get an empty label rather than an exception.
            return string.Empty;
        }

        /// <summary>
        /// Gets the type of this task.
        /// </summary>
        /// <returns>A task type value.</returns>
        public virtual Types GetType()
        {
            // This method has the same signature as object.GetType(), so it hides that method
            // rather than overriding it. Code calling GetType() through a TaskSettings reference
            // gets Types, not System.Type. A base instance reports None; each task kind overrides
            // this with its own value.
            return Types.None;
        }

        #endregion methods
    }
}
