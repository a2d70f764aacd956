/*
 * Records which protection changes a task made to one file and turns those flags into a single
 * readable line for the log. GetDescriptionOfAdjustments reads the four flags and builds the text
 * through AddToAdjustments, which joins entries with Strings.HistoryMessageSeparator.
 */
namespace PDFShared.Classes
{
    /// <summary>
    /// Contains the data that is recorded to the log file about a file that has been processed by a change file protection task.
    /// </summary>
    public class TaskDataChangeFileProtection : TaskData
    {
        private bool fRemovedPassword;
        private bool fSetUserPassword;
        private bool fSetPermissionsPassword;
        private bool fPermissionsChanged;

        public TaskDataChangeFileProtection()
        {
        }

        public bool RemovedPassword
        {
            get { return fRemovedPassword; }
            set { fRemovedPassword = value; }
        }

        public bool SetUserPassword
        {
            get { return fSetUserPassword; }
            set { fSetUserPassword = value; }
        }

        public bool SetPermissionsPassword
        {
            get { return fSetPermissionsPassword; }
            set { fSetPermissionsPassword = value; }
        }

        public bool PermissionsChanged
        {
            get { return fPermissionsChanged; }
            set { fPermissionsChanged = value; }
        }

        public override object GetCopy()
        {
            return Serializer.GetObjectCopy<TaskDataChangeFileProtection>(this);
        }

        public string GetDescriptionOfAdjustments()
        {
            string adjustments = string.Empty;

            // A removed password combined with a new user or permissions password is reported as
            // replacing the existing one; a new password alone is reported as added, and neither
            // flag set adds nothing here. Example: RemovedPassword, SetUserPassword and
            // PermissionsChanged all true gives RemovedExistingPassword, the separator, then
            // ChangedPermissions.
            if (RemovedPassword)
            {
                if (SetUserPassword || SetPermissionsPassword)
                {
                    AddToAdjustments(Strings.RemovedExistingPassword, ref adjustments);
                }
                else
                {
                    AddToAdjustments(Strings.RemovedPassword, ref adjustments);
                }
            }
            else
            {
                if (SetUserPassword || SetPermissionsPassword)
                {
                    AddToAdjustments(Strings.AddedPassword, ref adjustments);
                }
            }

            if (PermissionsChanged)
            {
                AddToAdjustments(Strings.ChangedPermissions, ref adjustments);
            }

            // If no flag is set, the result is an empty string.
            return adjustments;
        }

        private static void AddToAdjustments(string adjustmentToAdd, ref string adjustments)
        {
            // Adds the separator only once some text exists, so the result never starts with it.
            if(!string.IsNullOrEmpty(adjustments))
            {
                adjustments = adjustments + Strings.HistoryMessageSeparator;
            }
            adjustments = adjustments + adjustmentToAdd;
        }
    }
}
