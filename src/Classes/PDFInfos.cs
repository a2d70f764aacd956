/*
 * Stores PDF processing records as indented JSON strings in a persistent ESENT-backed dictionary
 * keyed by integer id, and keeps in-memory indexes beside it. On construction the instance scans
 * every stored record and builds a hash-to-id map, so callers can ask whether a file with a given
 * path, size and modification time is already recorded. AddOrUpdate writes a record, extends that
 * map and notes the id, and ExportChangedOrNewItems later copies the noted ids into a separate
 * export store. The statistics methods deserialize records, keep non-legacy ones with a processed
 * entry inside an inclusive date range, and count outcomes or task types per record.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Isam.Esent.Collections.Generic;
using Newtonsoft.Json;
using PDFShared;
using PDFShared.Classes;

namespace PDFShared.Classes
{
    public class PDFInfos : IDisposable
    {
        /// <summary>
        /// Shared instance, created when the type is first used; creating it opens the
        /// "PDFDataBase" store and runs the hash scan in the constructor.
        /// </summary>
        public static readonly PDFInfos Instance = new PDFInfos();

        /// <summary>
        /// Starts at 0 and is not read from the store; GetNewId raises it to the largest stored key
        /// before each allocation.
        /// </summary>
        private int _maxId = 0;

        public PDFInfos()
        {
            // Property initializers run before this body, so Items is already open here. Records
            // that fail to deserialize are skipped (TryGetPDFInfo logs the error). When several
            // ids share a hash, only the first one met is kept.
            foreach (var key in Items.Keys)
            {
                if (!TryGetPDFInfo(key, out var pdfInfo))
                    continue;

                var hash = pdfInfo.GetHash();
                if (!String.IsNullOrEmpty(hash) && !_dictKeyHash.ContainsKey(hash))
                    _dictKeyHash.Add(hash, key);

            }
        }

        /// <summary>
        /// Values are the JSON form of PDFInfo produced by AddOrUpdate.
        /// </summary>
        public PersistentDictionary<int, string> Items { get; set; } = new PersistentDictionary<int, string>(AppData.GetAppDataPath("PDFDataBase"));

        /// <summary>
        /// Maps a record hash to the first id stored with it; entries are only ever added, never
        /// removed or replaced.
        /// </summary>
        private Dictionary<string, int> _dictKeyHash = new Dictionary<string, int>();
        /// <summary>
        /// Ids written since the last successful export; held only in memory, so ids not exported
        /// before the process ends are not carried over.
        /// </summary>
        private HashSet<int> _changedOrNewIds = new HashSet<int>();

        public int MaxId => _maxId;

        private void SetMaxId(int newMaxId)
        {
            _maxId = newMaxId;
        }

        public void ExportChangedOrNewItems()
        {
            try
            {
                // Existing entries in the export store are overwritten, so it holds one copy per
                // id.
                using (var persistentDictExport = new PersistentDictionary<int, string>(AppData.GetAppDataPath("PDFDataBaseToExport")))
                {
                    foreach (int id in _changedOrNewIds)
                    {
                        // Reads the current value, so an id updated several times since the last
                        // export is copied once, in its latest form.
                        var jsonString = Items[id];
                        if (persistentDictExport.ContainsKey(id))
                            persistentDictExport[id] = jsonString;
                        else
                            persistentDictExport.Add(id, jsonString);
                    }

                    persistentDictExport.Flush();
                }

                // Cleared only after the export store was flushed and disposed without error; if
                // anything throws, the set is kept and the next call retries the same ids.
                _changedOrNewIds.Clear();
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, String.Empty));
            }
        }

        /// <summary>
        /// Checks if a PDFInfo object with a specified hash exists within the dictionary of key-hash pairs.
        /// </summary>
        /// <param name="fullPath"></param>
        /// <param name="fileSize"></param>
        /// <param name="dateModifiedUTC"></param>
        /// <returns>Returns a Boolean value indicating whether the dictionary of key-hash pairs contains the hash of the specified values. If a hash is not found, it returns false</returns>
        public bool GetContainsKey(string fullPath, long fileSize, DateTime dateModifiedUTC)
        {
            // Only hashes added by the constructor scan or by AddOrUpdate are known here.
            return _dictKeyHash.ContainsKey(PDFInfo.GetHash(fullPath, fileSize, dateModifiedUTC));
        }


        public int GetNewId()
        {
            // Example: stored keys 3 and 7 with _maxId at 0 raise it to 7, and 8 is returned. A
            // second call before id 8 is stored returns 9, because the in-memory counter reserves
            // ids. An empty store yields 1.
            if (Items.Any())
            {
                var actualMaxKey = Items.Keys.Max();
                if (MaxId < actualMaxKey)
                    SetMaxId(actualMaxKey);
            }

            int newId = MaxId + 1;
            SetMaxId(newId);

            return newId;
        }

        public void AddOrUpdate(PDFInfo pdfInfo, bool flush)
        {
            // The record is serialized whole; an existing entry for the same id is replaced, not
            // merged.
            string jsonString = JsonConvert.SerializeObject(pdfInfo, Formatting.Indented);

            if (Items.ContainsKey(pdfInfo.Id))
            {
                // Update the value of the specified key
                Items[pdfInfo.Id] = jsonString;
            }
            else
            {
                // Add a new key-value pair
                Items.Add(pdfInfo.Id, jsonString);
            }

            string hash = pdfInfo.GetHash();

            // A hash already mapped to another id is left alone, and if this record's hash
            // changed, its old hash still points to this id.
            if (!String.IsNullOrEmpty(hash) && !_dictKeyHash.ContainsKey(hash))
                _dictKeyHash.Add(hash, pdfInfo.Id);

            // Noted for export whether or not the store is flushed now.
            _changedOrNewIds.Add(pdfInfo.Id);
            if (flush)
                Flush();
        }

        /// <summary>
        /// Returns false when the id is absent, when deserialization throws (the exception is
        /// logged, not rethrown), or when the JSON deserializes to null.
        /// </summary>
        public bool TryGetPDFInfo(int id, out PDFInfo pdfInfo)
        {
            pdfInfo = null;
            if (Items.ContainsKey(id))
            {
                try
                {
                    pdfInfo = JsonConvert.DeserializeObject<PDFInfo>(Items[id]);
                }
                catch (Exception ex)
                {
                    ErrorLog.Instance.Add(new ErrorLogItem(ex, String.Empty));
                }
            }

            return pdfInfo != null;
        }

        /// <summary>
        /// Changes the passed object in place and returns it; nothing is stored until AddOrUpdate
        /// is called with it.
        /// </summary>
        public PDFInfo GetPDFInfoWithNewId(PDFInfo pdfInfo)
        {
            pdfInfo.Id = GetNewId();

            return pdfInfo;
        }

        public void Flush()
        {
            Items.Flush();
        }

        public void Dispose()
        {
            // Items is nulled afterwards, so any later member call on this instance that touches
            // Items throws.
            Items.Dispose();
            Items = null;
        }

        /// <summary>
        /// Lazy: records are deserialized one at a time as the caller iterates. Deserialization
        /// errors here are not caught and reach the caller.
        /// </summary>
        public IEnumerable<PDFInfo> GetPDFInfosEnumerated(bool withoutLegacyMessages)
        {
            foreach (string jsonString in Items.Values)
            {
                var pdfInfo = JsonConvert.DeserializeObject<PDFInfo>(jsonString);

                if (withoutLegacyMessages && pdfInfo.IsLegacyMessage)
                    continue;

                yield return pdfInfo;
            }
        }

        /// <summary>
        /// Both bounds are inclusive, and legacy messages are always excluded, unlike the overload
        /// above where that is optional.
        /// </summary>
        public IEnumerable<PDFInfo> GetPDFInfosEnumerated(DateTime startDate, DateTime endDate)
        {
            foreach (string jsonString in Items.Values)
            {
                var pdfInfo = JsonConvert.DeserializeObject<PDFInfo>(jsonString);

                if (pdfInfo.IsLegacyMessage)
                    continue;

                if (!pdfInfo.ProcessedItems.Any(_ => _.ProcessedDate >= startDate && _.ProcessedDate <= endDate))
                    continue;

                yield return pdfInfo;
            }
        }

        /// <summary>
        /// Each record is counted in at most one of these outcomes by the branch order below,
        /// except that errorFixed can be counted together with stillOpenErrors or successJustNow.
        /// </summary>
        public (int successFirstTry, int errorFixed, int successFixed, int successJustNow, int stillOpenErrors, int userDeletion) GetProcessStatusTotalValues(DateTime startDate, DateTime endDate)
        {

            var errorFixed = 0;
            var successFixed = 0;
            var successJustNow = 0;
            var successFirstTry  = 0;
            var stillOpenErrors  = 0;
            var userDeletion   = 0;

            foreach (var pdfInfo in GetPDFInfosEnumerated(startDate, endDate))
            {
                var itemsInfo = pdfInfo.ProcessedItems;

                // Reduces the entries to the latest one per profile; on equal dates the entry seen
                // first is kept because the comparison is strict.
                Dictionary<int, ProcessedItem> profileProcessedItems = new Dictionary<int, ProcessedItem>();

                foreach (var item in itemsInfo)
                {
                    if (!profileProcessedItems.ContainsKey(item.ProfileId))
                        profileProcessedItems.Add(item.ProfileId, item);
                    else if (profileProcessedItems.ContainsKey(item.ProfileId) && item.ProcessedDate > profileProcessedItems[item.ProfileId].ProcessedDate)
                        profileProcessedItems[item.ProfileId] = item;
                }

                if (itemsInfo.Any(_ => _.ProcessedDate >= startDate && _.ProcessedDate <= endDate))
                {
                    // The HasNoText and GetIsNoMatch tests look at every entry of the record,
                    // while the branches after them look only at the latest entry per profile.
                    if (itemsInfo.All(_ => _.HasNoText))
                    {
                        stillOpenErrors++;
                        if (profileProcessedItems.Any(_ => _.Value.GetProcessStatus() == TaskData.TaskProcessStatus.Error))
                            errorFixed++;
                    }
                    else if (itemsInfo.All(_ => _.GetIsNoMatch()))
                    {
                        successJustNow++;
                        if (profileProcessedItems.Any(_ => _.Value.GetProcessStatus() == TaskData.TaskProcessStatus.Error))
                            errorFixed++;
                    }
                    else if (profileProcessedItems.Any(_ => _.Value.ProcessType == ProcessedItem.ItemProcessType.Retry && _.Value.IsLastRetry && _.Value.GetProcessStatus() == TaskData.TaskProcessStatus.Error))
                    {
                        userDeletion++;
                    }
                    else if (profileProcessedItems.Any(_ => _.Value.ProcessType != ProcessedItem.ItemProcessType.Retry && _.Value.GetProcessStatus() == TaskData.TaskProcessStatus.Error))
                    {
                        errorFixed++;
                    }
                  else if (profileProcessedItems.Any(_ => _.Value.GetProcessStatus() == TaskData.TaskProcessStatus.NotOverwritten))
                    {
                        successFixed++;
                    }
                    else if (profileProcessedItems.Any(_ => _.Value.GetProcessStatus() == TaskData.TaskProcessStatus.Success))
                    {
                        successFirstTry++;
                    }
                }

           }

            return (successFirstTry, errorFixed, successFixed, successJustNow, stillOpenErrors, userDeletion);
        }

        public (int merge, int split, int saveAttachments, int saveMsgDocument, int move, int copy, int ocr,
                int rename, int print, int sendEmail, int delete, int changeFileProtection, int useTemplate)
             
            GetTaskSpecificTotalValues(DateTime startDate, DateTime endDate)
        {

            var merge = 0;
            var split = 0;
            var saveAttachments = 0;
            var saveMsgDocument = 0;
            var ocr = 0;
            var move = 0;
            var copy = 0;
            var sendEmail = 0;
            var delete = 0;
            var rename = 0;
            var print = 0;
            var changeFileProtection = 0;
            var useTemplate = 0;

            foreach (var pdfInfo in GetPDFInfosEnumerated(startDate, endDate))
            {
                var itemsInfo = pdfInfo.ProcessedItems;

                Dictionary<int, ProcessedItem> profileProcessedItems = new Dictionary<int, ProcessedItem>();

                // The per-profile map is filled only when an entry lies inside the range;
                // otherwise it stays empty and no task counter moves for this record.
                if (itemsInfo.Any(_ => _.ProcessedDate >= startDate && _.ProcessedDate <= endDate))
                {
                    foreach (var item in itemsInfo)
                    {
                        if (!profileProcessedItems.ContainsKey(item.ProfileId))
                            profileProcessedItems.Add(item.ProfileId, item);
                        else if (profileProcessedItems.ContainsKey(item.ProfileId) && item.ProcessedDate > profileProcessedItems[item.ProfileId].ProcessedDate)
                            profileProcessedItems[item.ProfileId] = item;
                    }
                }

                // Each counter rises by at most one per record, however many profiles or task
                // entries succeeded. Only the latest entry of each profile is checked, so a
                // success in an earlier entry of the same profile is not counted.
                if (profileProcessedItems.Any(_ => _.Value.DataListMerge.Any(_ => _.ProcessStatus == TaskData.TaskProcessStatus.Success)))
                {
                    merge++;
                }

                if (profileProcessedItems.Any(_ => _.Value.DataListSplit.Any(_ => _.ProcessStatus == TaskData.TaskProcessStatus.Success)))
                {
                    split++;
                }

                if (profileProcessedItems.Any(_ => _.Value.DataListSaveAttachments.Any(_ => _.ProcessStatus == TaskData.TaskProcessStatus.Success)))
                {
                    saveAttachments++;
                }

                if (profileProcessedItems.Any(_ => _.Value.DataListSaveExtract.Any(_ => _.ProcessStatus == TaskData.TaskProcessStatus.Success)))
                {
                    saveMsgDocument++;
                }

                if (profileProcessedItems.Any(_ => _.Value.DataListMove.Any(_ => _.ProcessStatus == TaskData.TaskProcessStatus.Success)))
                {
                    move++;
                }

                if (profileProcessedItems.Any(_ => _.Value.DataListCopy.Any(_ => _.ProcessStatus == TaskData.TaskProcessStatus.Success)))
                {
                    copy++;
                }

                if (profileProcessedItems.Any(_ => _.Value.DataListOCR.Any(_ => _.ProcessStatus == TaskData.TaskProcessStatus.Success)))
                {
                    ocr++;
                }

                if (profileProcessedItems.Any(_ => _.Value.DataListSendEmail.Any(_ => _.ProcessStatus == TaskData.TaskProcessStatus.Success)))
                {
                    sendEmail++;
                }

                if (profileProcessedItems.Any(_ => _.Value.DataListDelete.Any(_ => _.ProcessStatus == TaskData.TaskProcessStatus.Success)))
                {
                    delete++;
                }

                if (profileProcessedItems.Any(_ => _.Value.DataListRename.Any(_ => _.ProcessStatus == TaskData.TaskProcessStatus.Success)))
                {
                    rename++;
                }

                if (profileProcessedItems.Any(_ => _.Value.DataListPrint.Any(_ => _.ProcessStatus == TaskData.TaskProcessStatus.Success)))
                {
                    print++;
                }

                if (profileProcessedItems.Any(_ => _.Value.DataListChangeFileProtection.Any(_ => _.ProcessStatus == TaskData.TaskProcessStatus.Success)))
                {
                    changeFileProtection++;
                }

                if (profileProcessedItems.Any(_ => _.Value.DataListUseTemplate.Any(_ => _.ProcessStatus == TaskData.TaskProcessStatus.Success)))
                {
                    useTemplate++;
                }

            }

            return (merge, split, saveAttachments, saveMsgDocument, move, copy, ocr,
                    rename, print, sendEmail, delete, changeFileProtection, useTemplate);
        }

        /// <summary>
        /// Narrows the requested range to the processed dates actually present. Example: for a
        /// range from day 1 to day 31 with in-range entries on days 5 and 20, the result is (day 5,
        /// day 20); with no matching entries the given bounds come back unchanged.
        /// </summary>
        public (DateTime realStartDate, DateTime realEndDate) GetRealStartAndEndDate(DateTime startDate, DateTime endDate)
        {
            var dates = new List<DateTime>();
            foreach (var pdfInfo in GetPDFInfosEnumerated(startDate, endDate))
            {
                // The filter is applied again per entry because a record can also hold entries
                // outside the range.
                dates.AddRange(pdfInfo.ProcessedItems.Where(p => p.ProcessedDate >= startDate && p.ProcessedDate <= endDate).Select(_ => _.ProcessedDate));
            }
            return (dates.Any() ? dates.Min() : startDate, dates.Any() ? dates.Max() : endDate);
        }
    }
}
