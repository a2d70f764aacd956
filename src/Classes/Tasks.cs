/*
 * Holds a fixed set of task settings: one slot each for rename, move, delete, change-password and
 * change-file-protection, and three slots each for the other nine task kinds. The constructor
 * gathers the slot values into one list per kind. Those lists are hidden from JSON, and the query
 * methods read them rather than the slots. GetHasActiveTask and GetDoesNotNeedExampleFiles both
 * count Active flags across a combined list that covers every kind except change-password.
 * GetTaskStorageManagers returns the kinds appended as storage managers as one flat list, whether
 * or not they are active.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PDFShared.Classes
{
    /// <summary>
    /// Each slot property has a public getter and setter and no JsonIgnore, so under Newtonsoft's
    /// default member handling the numbered slots, not the lists, are what a serialized Tasks
    /// carries.
    /// </summary>
    public class Tasks
    {
        /// <summary>
        /// One list per task kind, assigned only in the constructor through the private setters.
        /// After construction they are not null, but callers can still add or remove items through
        /// the public getters.
        /// </summary>
        private List<TaskSettingsRename> m_TasksRename;
        private List<TaskSettingsMove> m_TasksMove;
        private List<TaskSettingsCopy> m_TasksCopy;
        private List<TaskSettingsOCR> m_TasksOCR;
        private List<TaskSettingsSaveAttachments> m_TasksSaveAttachments;
        private List<TaskSettingsSaveExtract> m_TasksSaveExtract;
        private List<TaskSettingsPrint> m_TasksPrint;
        private List<TaskSettingsMerge> m_TasksMerge;
        private List<TaskSettingsSplit> m_TasksSplit;
        private List<TaskSettingsSendEmail> m_TasksSendEmail;
        private List<TaskSettingsDelete> m_TasksDelete;
        private List<TaskSettingsChangePassword> m_TasksChangePassword;
        private List<TaskSettingsChangeFileProtection> m_TasksChangeFileProtection;
        private List<TaskSettingsUseTemplate> m_TasksUseTemplate;

        /// <summary>
        /// Field initializers run before the constructor body, so every slot already holds a new
        /// default object when the lists are built, and those lists start without null entries.
        /// </summary>
        private TaskSettingsRename m_Rename1 = new TaskSettingsRename();
        private TaskSettingsMove m_Move1 = new TaskSettingsMove();
        private TaskSettingsCopy m_Copy1 = new TaskSettingsCopy();
        /// <summary>
        /// Kinds with three slots are numbered 1 to 3, and that numbering is also their order in
        /// the matching list.
        /// </summary>
        private TaskSettingsCopy m_Copy2 = new TaskSettingsCopy();
        private TaskSettingsCopy m_Copy3 = new TaskSettingsCopy();
        private TaskSettingsOCR m_OCR1 = new TaskSettingsOCR();
        private TaskSettingsOCR m_OCR2 = new TaskSettingsOCR();
        private TaskSettingsOCR m_OCR3 = new TaskSettingsOCR();
        private TaskSettingsSaveAttachments m_SaveAttachments1 = new TaskSettingsSaveAttachments();
        private TaskSettingsSaveAttachments m_SaveAttachments2 = new TaskSettingsSaveAttachments();
        private TaskSettingsSaveAttachments m_SaveAttachments3 = new TaskSettingsSaveAttachments();
        private TaskSettingsSaveExtract m_SaveExtract1 = new TaskSettingsSaveExtract();
        private TaskSettingsSaveExtract m_SaveExtract2 = new TaskSettingsSaveExtract();
        private TaskSettingsSaveExtract m_SaveExtract3 = new TaskSettingsSaveExtract();
        private TaskSettingsPrint m_Print1 = new TaskSettingsPrint();
        private TaskSettingsPrint m_Print2 = new TaskSettingsPrint();
        private TaskSettingsPrint m_Print3 = new TaskSettingsPrint();
        private TaskSettingsMerge m_Merge1 = new TaskSettingsMerge();
        private TaskSettingsMerge m_Merge2 = new TaskSettingsMerge();
        private TaskSettingsMerge m_Merge3 = new TaskSettingsMerge();
        private TaskSettingsSplit m_Split1 = new TaskSettingsSplit();
        private TaskSettingsSplit m_Split2 = new TaskSettingsSplit();
        private TaskSettingsSplit m_Split3 = new TaskSettingsSplit();
        private TaskSettingsSendEmail m_SendEmail1 = new TaskSettingsSendEmail();
        private TaskSettingsSendEmail m_SendEmail2 = new TaskSettingsSendEmail();
        private TaskSettingsSendEmail m_SendEmail3 = new TaskSettingsSendEmail();
        private TaskSettingsDelete m_Delete1 = new TaskSettingsDelete();
        /// <summary>
        /// ChangePassword1 goes into TasksChangePassword but into neither combined list built
        /// further down, so its Active flag never affects the active-task count or the example-file
        /// check.
        /// </summary>
        private TaskSettingsChangePassword m_ChangePassword1 = new TaskSettingsChangePassword();
        private TaskSettingsChangeFileProtection m_ChangeFileProtection1 = new TaskSettingsChangeFileProtection();
        private TaskSettingsUseTemplate m_UseTemplate1 = new TaskSettingsUseTemplate();
        private TaskSettingsUseTemplate m_UseTemplate2 = new TaskSettingsUseTemplate();
        private TaskSettingsUseTemplate m_UseTemplate3 = new TaskSettingsUseTemplate();

        /// <summary>
        /// Reads each slot through its property once and puts the values into new lists in slot
        /// order. Nothing later rebuilds these lists, so a value assigned through a slot setter
        /// after construction does not enter the matching list.
        /// </summary>
        public Tasks()
        {
            // The task lists are passed to AddRange on interface-typed lists below, which compiles
            // only through reference covariance, so these task types are classes. The list entry
            // and the slot property therefore point at the same object until a setter replaces the
            // slot.
            TasksRename = new List<TaskSettingsRename>() { Rename1 };
            TasksMove = new List<TaskSettingsMove>() { Move1 };
            // TasksCopy[0] is read from Copy1 and TasksCopy[2] from Copy3; the other three-slot
            // kinds below follow the same order.
            TasksCopy = new List<TaskSettingsCopy>() { Copy1, Copy2, Copy3 };
            TasksOCR = new List<TaskSettingsOCR>() { OCR1, OCR2, OCR3 };
            TasksSaveAttachments = new List<TaskSettingsSaveAttachments>() { SaveAttachments1, SaveAttachments2, SaveAttachments3 };
            TasksSaveExtract = new List<TaskSettingsSaveExtract>() { SaveExtract1, SaveExtract2, SaveExtract3 };
            TasksPrint = new List<TaskSettingsPrint>() { Print1, Print2, Print3 };
            TasksMerge = new List<TaskSettingsMerge>() { Merge1, Merge2, Merge3 };
            TasksSplit = new List<TaskSettingsSplit>() { Split1, Split2, Split3 };
            TasksSendEmail = new List<TaskSettingsSendEmail>() { SendEmail1, SendEmail2, SendEmail3 };
            // Delete, ChangePassword and ChangeFileProtection have one slot each, so their lists
            // start with a single entry.
            TasksDelete = new List<TaskSettingsDelete>() { Delete1 };
            TasksChangePassword = new List<TaskSettingsChangePassword>() { ChangePassword1 };
            TasksChangeFileProtection = new List<TaskSettingsChangeFileProtection>() { ChangeFileProtection1 };
            TasksUseTemplate = new List<TaskSettingsUseTemplate>() { UseTemplate1, UseTemplate2, UseTemplate3 };
        }

        /// <summary>
        /// Rename task 1
        /// </summary>
        public TaskSettingsRename Rename1
        {
            get { return m_Rename1; }
            // The setter replaces only the backing field and leaves TasksRename as the constructor
            // built it; the same holds for every slot setter in this class.
            set { m_Rename1 = value; }
        }

        /// <summary>
        /// Move task 1
        /// </summary>
        public TaskSettingsMove Move1
        {
            get { return m_Move1; }
            set { m_Move1 = value; }
        }

        /// <summary>
        /// Copy task 1
        /// </summary>
        public TaskSettingsCopy Copy1
        {
            get { return m_Copy1; }
            set { m_Copy1 = value; }
        }

        /// <summary>
        /// Copy task 2
        /// </summary>
        public TaskSettingsCopy Copy2
        {
            get { return m_Copy2; }
            set { m_Copy2 = value; }
        }

        /// <summary>
        /// Copy task 3
        /// </summary>
        public TaskSettingsCopy Copy3
        {
            get { return m_Copy3; }
            set { m_Copy3 = value; }
        }

        /// <summary>
        /// OCR task 1
        /// </summary>
        public TaskSettingsOCR OCR1
        {
            get { return m_OCR1; }
            set { m_OCR1 = value; }
        }

        /// <summary>
        /// OCR task 2
        /// </summary>
        public TaskSettingsOCR OCR2
        {
            get { return m_OCR2; }
            set { m_OCR2 = value; }
        }

        /// <summary>
        /// OCR task 3
        /// </summary>
        public TaskSettingsOCR OCR3
        {
            get { return m_OCR3; }
            set { m_OCR3 = value; }
        }

        /// <summary>
        /// Save Attachments task 1
        /// </summary>
        public TaskSettingsSaveAttachments SaveAttachments1
        {
            get { return m_SaveAttachments1; }
            set { m_SaveAttachments1 = value; }
        }

        /// <summary>
        /// Save Attachments task 2
        /// </summary>
        public TaskSettingsSaveAttachments SaveAttachments2
        {
            get { return m_SaveAttachments2; }
            set { m_SaveAttachments2 = value; }
        }

        /// <summary>
        /// Save Attachments task 3
        /// </summary>
        public TaskSettingsSaveAttachments SaveAttachments3
        {
            get { return m_SaveAttachments3; }
            set { m_SaveAttachments3 = value; }
        }

        /// <summary>
        /// Save Extract task 1
        /// </summary>
        public TaskSettingsSaveExtract SaveExtract1
        {
            get { return m_SaveExtract1; }
            set { m_SaveExtract1 = value; }
        }

        /// <summary>
        /// Save Extract task 2
        /// </summary>
        public TaskSettingsSaveExtract SaveExtract2
        {
            get { return m_SaveExtract2; }
            set { m_SaveExtract2 = value; }
        }

        /// <summary>
        /// Save Extract task 3
        /// </summary>
        public TaskSettingsSaveExtract SaveExtract3
        {
            get { return m_SaveExtract3; }
            set { m_SaveExtract3 = value; }
        }

        /// <summary>
        /// Print task 1
        /// </summary>
        public TaskSettingsPrint Print1
        {
            // Print slots count toward both the active total and the subset checked by
            // GetDoesNotNeedExampleFiles, yet they are not added by GetTaskStorageManagers.
            get { return m_Print1; }
            set { m_Print1 = value; }
        }

        /// <summary>
        /// Print task 2
        /// </summary>
        public TaskSettingsPrint Print2
        {
            get { return m_Print2; }
            set { m_Print2 = value; }
        }

        /// <summary>
        /// Print task 3
        /// </summary>
        public TaskSettingsPrint Print3
        {
            get { return m_Print3; }
            set { m_Print3 = value; }
        }

        /// <summary>
        /// Merge task 1
        /// </summary>
        public TaskSettingsMerge Merge1
        {
            get { return m_Merge1; }
            set { m_Merge1 = value; }
        }

        /// <summary>
        /// Merge task 2
        /// </summary>
        public TaskSettingsMerge Merge2
        {
            get { return m_Merge2; }
            set { m_Merge2 = value; }
        }

        /// <summary>
        /// Merge task 3
        /// </summary>
        public TaskSettingsMerge Merge3
        {
            get { return m_Merge3; }
            set { m_Merge3 = value; }
        }

        /// <summary>
        /// Split task 1
        /// </summary>
        public TaskSettingsSplit Split1
        {
            get { return m_Split1; }
            set { m_Split1 = value; }
        }

        /// <summary>
        /// Split task 2
        /// </summary>
        public TaskSettingsSplit Split2
        {
            get { return m_Split2; }
            set { m_Split2 = value; }
        }

        /// <summary>
        /// Split task 3
        /// </summary>
        public TaskSettingsSplit Split3
        {
            get { return m_Split3; }
            set { m_Split3 = value; }
        }

        /// <summary>
        /// Send Email task 1
        /// </summary>
        public TaskSettingsSendEmail SendEmail1
        {
            // SendEmail slots count as active tasks, but an active one makes
            // GetDoesNotNeedExampleFiles return false, and none is returned by
            // GetTaskStorageManagers.
            get { return m_SendEmail1; }
            set { m_SendEmail1 = value; }
        }

        /// <summary>
        /// Send Email task 2
        /// </summary>
        public TaskSettingsSendEmail SendEmail2
        {
            get { return m_SendEmail2; }
            set { m_SendEmail2 = value; }
        }

        /// <summary>
        /// Send Email task 3
        /// </summary>
        public TaskSettingsSendEmail SendEmail3
        {
            get { return m_SendEmail3; }
            set { m_SendEmail3 = value; }
        }

        /// <summary>
        /// Delete task 1
        /// </summary>
        public TaskSettingsDelete Delete1
        {
            // Delete1 is one of the four kinds that GetDoesNotNeedExampleFiles treats as not
            // needing example files.
            get { return m_Delete1; }
            set { m_Delete1 = value; }
        }

        /// <summary>
        /// Change Password task 1
        /// </summary>
        public TaskSettingsChangePassword ChangePassword1
        {
            get { return m_ChangePassword1; }
            set { m_ChangePassword1 = value; }
        }

        /// <summary>
        /// Change File Protection task 1
        /// </summary>
        public TaskSettingsChangeFileProtection ChangeFileProtection1
        {
            // ChangeFileProtection1 counts as an active task and belongs to the example-free
            // subset, unlike ChangePassword1 above, which is counted nowhere.
            get { return m_ChangeFileProtection1; }
            set { m_ChangeFileProtection1 = value; }
        }

        /// <summary>
        /// Use Template task 1
        /// </summary>
        public TaskSettingsUseTemplate UseTemplate1
        {
            get { return m_UseTemplate1; }
            set { m_UseTemplate1 = value; }
        }

        /// <summary>
        /// Use Template task 2
        /// </summary>
        public TaskSettingsUseTemplate UseTemplate2
        {
            get { return m_UseTemplate2; }
            set { m_UseTemplate2 = value; }
        }

        /// <summary>
        /// Use Template task 3
        /// </summary>
        public TaskSettingsUseTemplate UseTemplate3
        {
            get { return m_UseTemplate3; }
            set { m_UseTemplate3 = value; }
        }

        /// <summary>
        /// JsonIgnore keeps every list out of serialized output and out of deserialization. The
        /// lists therefore come only from the constructor, and a task's settings are persisted
        /// through its slot property.
        /// </summary>
        [JsonIgnore]
        public List<TaskSettingsRename> TasksRename
        {
            get { return m_TasksRename; }
            // The private setter lets only this class assign the list, and the shown code does so
            // once, in the constructor.
            private set { m_TasksRename = value; }
        }

        [JsonIgnore]
        public List<TaskSettingsMove> TasksMove
        {
            get { return m_TasksMove; }
            private set { m_TasksMove = value; }
        }

        [JsonIgnore]
        public List<TaskSettingsCopy> TasksCopy
        {
            get { return m_TasksCopy; }
            private set { m_TasksCopy = value; }
        }

        /// <summary>
        /// TasksOCR is read by GetDoesNotNeedExampleFiles, GetTaskStorageManagers and
        /// GetActiveStatusesList, so OCR tasks take part in every query below.
        /// </summary>
        [JsonIgnore]
        public List<TaskSettingsOCR> TasksOCR
        {
            get { return m_TasksOCR; }
            private set { m_TasksOCR = value; }
        }

        [JsonIgnore]
        public List<TaskSettingsSaveAttachments> TasksSaveAttachments
        {
            get { return m_TasksSaveAttachments; }
            private set { m_TasksSaveAttachments = value; }
        }

        [JsonIgnore]
        public List<TaskSettingsSaveExtract> TasksSaveExtract
        {
            get { return m_TasksSaveExtract; }
            private set { m_TasksSaveExtract = value; }
        }

        [JsonIgnore]
        public List<TaskSettingsPrint> TasksPrint
        {
            get { return m_TasksPrint; }
            private set { m_TasksPrint = value; }
        }

        [JsonIgnore]
        public List<TaskSettingsMerge> TasksMerge
        {
            get { return m_TasksMerge; }
            private set { m_TasksMerge = value; }
        }

        [JsonIgnore]
        public List<TaskSettingsSplit> TasksSplit
        {
            get { return m_TasksSplit; }
            private set { m_TasksSplit = value; }
        }

        [JsonIgnore]
        public List<TaskSettingsSendEmail> TasksSendEmail
        {
            get { return m_TasksSendEmail; }
            private set { m_TasksSendEmail = value; }
        }

        [JsonIgnore]
        public List<TaskSettingsDelete> TasksDelete
        {
            get { return m_TasksDelete; }
            private set { m_TasksDelete = value; }
        }

        /// <summary>
        /// Neither combined list below includes this one, so code that needs the change-password
        /// task must read this list or ChangePassword1 directly.
        /// </summary>
        [JsonIgnore]
        public List<TaskSettingsChangePassword> TasksChangePassword
        {
            get { return m_TasksChangePassword; }
            private set { m_TasksChangePassword = value; }
        }

        [JsonIgnore]
        public List<TaskSettingsChangeFileProtection> TasksChangeFileProtection
        {
            get { return m_TasksChangeFileProtection; }
            private set { m_TasksChangeFileProtection = value; }
        }

        [JsonIgnore]
        public List<TaskSettingsUseTemplate> TasksUseTemplate
        {
            get { return m_TasksUseTemplate; }
            private set { m_TasksUseTemplate = value; }
        }

        /// <summary>
        /// True when at least one of the 31 entries in the constructor-built combined list has
        /// Active equal to true. With every slot inactive the count is 0 and the result is false.
        /// </summary>
        public bool GetHasActiveTask()
        {
            var count = GetActiveTaskCount();
            return count > 0;
        }

        /// <summary>
        /// Reports whether the active work consists only of Print, OCR, Delete and
        /// ChangeFileProtection tasks. Example: with OCR1 and Print2 active, the subset count is 2
        /// and the total is 2, so the result is true. Activating Rename1 as well raises the total
        /// to 3, and the result becomes false.
        /// </summary>
        public bool GetDoesNotNeedExampleFiles()
        {
            // Each of these four lists is also appended in GetActiveStatusesList, so this sum can
            // never exceed GetActiveTaskCount, and equality means no other kind is active.
            var count = TasksPrint.Count(x => x.Active == true) +
                        TasksOCR.Count(x => x.Active == true) +
                        TasksDelete.Count(x => x.Active == true) +
                        TasksChangeFileProtection.Count(x => x.Active == true);
            // The count > 0 test makes the method return false when nothing is active; the
            // equality alone would give true, since 0 equals 0.
            return count > 0 && count == GetActiveTaskCount();
        }

        /// <summary>
        /// Returns a new list on each call, built from the current contents of nine kinds in a
        /// fixed order from rename to use-template. Inactive tasks are included, so a caller must
        /// check Active itself if only active ones matter. With the constructor's lists the result
        /// has 23 entries.
        /// </summary>
        public List<IStorageManager> GetTaskStorageManagers()
        {
            List<IStorageManager> l_Managers = new List<IStorageManager>();
            l_Managers.AddRange(TasksRename);
            l_Managers.AddRange(TasksMove);
            l_Managers.AddRange(TasksCopy);
            l_Managers.AddRange(TasksOCR);
            l_Managers.AddRange(TasksSaveAttachments);
            l_Managers.AddRange(TasksSaveExtract);
            l_Managers.AddRange(TasksMerge);
            l_Managers.AddRange(TasksSplit);
            l_Managers.AddRange(TasksUseTemplate);
            return l_Managers;
        }

        /// <summary>
        /// Builds the combined list afresh on every call, so the count follows any items callers
        /// have added to or removed from the per-kind lists since construction.
        /// </summary>
        private int GetActiveTaskCount()
        {
            // Only entries whose Active compares equal to true are counted; the result ranges from
            // 0 to the combined list's length.
            return GetActiveStatusesList().Count(x => x.Active == true);
        }

        /// <summary>
        /// Combined list of every kind whose Active flag matters: the nine kinds from
        /// GetTaskStorageManagers plus Print, SendEmail, Delete and ChangeFileProtection, for 31
        /// entries with the constructor's lists.
        /// </summary>
        private List<IActiveStatus> GetActiveStatusesList()
        {
            List<IActiveStatus> l_Managers = new List<IActiveStatus>();
            l_Managers.AddRange(TasksRename);
            l_Managers.AddRange(TasksMove);
            l_Managers.AddRange(TasksCopy);
            l_Managers.AddRange(TasksOCR);
            l_Managers.AddRange(TasksSaveAttachments);
            l_Managers.AddRange(TasksSaveExtract);
            l_Managers.AddRange(TasksMerge);
            l_Managers.AddRange(TasksSplit);
            // Print, SendEmail, Delete and ChangeFileProtection are added here but not in
            // GetTaskStorageManagers, so they count as active tasks without appearing among the
            // storage managers.
            l_Managers.AddRange(TasksPrint);
            l_Managers.AddRange(TasksSendEmail);
            l_Managers.AddRange(TasksDelete);
            l_Managers.AddRange(TasksChangeFileProtection);
            // UseTemplate is appended last here, after the four non-storage kinds, so this list's
            // order differs from GetTaskStorageManagers; its one caller only counts, so the order
            // does not change any result.
            l_Managers.AddRange(TasksUseTemplate);
            return l_Managers;
        }

    }
}
