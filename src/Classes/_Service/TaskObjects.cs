/*
 * Holds the objects one task works with while a single item is processed under a rule set:
 * profile, PDF info, task settings, storage manager and its config, extraction results, subgroup
 * infos and the data extraction manager. Each is a plain get/set property over a private field,
 * with no checks. ResetItemSpecificObjects clears the per-item values between items, while
 * ProcessDate and ProcessType keep their values. Because the constructor sets nothing,
 * SubgroupInfos and DataExtractionManager stay null until the first reset.
 */
using System;
using System.Collections.Generic;
using PDFShared.Classes._Data;

namespace PDFShared.Classes._Service
{
    public class TaskObjects
    {
        // Backing store
        private Profile _profile;
        private PDFInfo _pdfInfo;
        private TaskSettings _task;
        /// <summary>
        /// Holds DateTime.MinValue until a caller sets it, and the reset does not touch it.
        /// </summary>
        private DateTime _processDate;
        private string _folderPath;
        /// <summary>
        /// Stays false until set, and the reset sets it back to false for each new item.
        /// </summary>
        private bool _emailSent;
        private StorageManager _storageManager;
        private StorageManagerConfig _storageManagerConfig;
        private List<DataExtractionResult> _extractionResults;
        private List<SubgroupInfo> _subgroupInfos;
        /// <summary>
        /// Holds the enum's zero value until a caller sets it. The reset leaves it unchanged, so it
        /// carries over from one item to the next.
        /// </summary>
        private ProcessedItem.ItemProcessType _processType;
        private DataExtractionManager _dataExtractionManager;

        // Constructor
        public TaskObjects()
        {
        }

        // Accessors
        public Profile Profile
        {
            get => _profile;
            set => _profile = value;
        }

        public PDFInfo PDFInfo
        {
            get => _pdfInfo;
            set => _pdfInfo = value;
        }

        public TaskSettings Task
        {
            get => _task;
            set => _task = value;
        }

        public DateTime ProcessDate
        {
            get => _processDate;
            set => _processDate = value;
        }

        public string FolderPath
        {
            get => _folderPath;
            set => _folderPath = value;
        }

        public bool EmailSent
        {
            get => _emailSent;
            set => _emailSent = value;
        }

        public StorageManager StorageManager
        {
            get => _storageManager;
            set => _storageManager = value;
        }

        public StorageManagerConfig StorageManagerConfig
        {
            get => _storageManagerConfig;
            set => _storageManagerConfig = value;
        }

        public List<DataExtractionResult> ExtractionResults
        {
            get => _extractionResults;
            set => _extractionResults = value;
        }

        public List<SubgroupInfo> SubgroupInfos
        {
            get => _subgroupInfos;
            set => _subgroupInfos = value;
        }

        public ProcessedItem.ItemProcessType ProcessType
        {
            get => _processType;
            set => _processType = value;
        }

        public DataExtractionManager DataExtractionManager
        {
            get => _dataExtractionManager;
            set => _dataExtractionManager = value;
        }


        // Regular method
        // Used to reset only the individual item fields but leave task objects for rule set
        public void ResetItemSpecificObjects()
        {
            // After this method, Profile, PDFInfo, Task, FolderPath and both storage fields are
            // null, so item code must assign them before use.
            Profile = null;
            PDFInfo = null;
            Task = null;
            FolderPath = null;
            EmailSent = false;
            StorageManager = null;
            StorageManagerConfig = null;
            ExtractionResults = null;
            // Replaced with a new list instead of cleared, so per-item code can add subgroups
            // without a null check. A list taken from this property earlier keeps the previous
            // item's entries.
            SubgroupInfos = new List<SubgroupInfo>();
            // A new manager for each item, so extraction state from the previous item is not
            // carried into the next one.
            DataExtractionManager = new DataExtractionManager();
        }
    }
}
