/*
 * Builds the list of report rows for one date range and one process status. The work is done once,
 * in the constructor. The constructor stores the range and status and then calls Init. Init walks
 * the PDF records returned for that range, ordered newest first by the date of each record's first
 * processed item. It keeps each processed item whose own date falls in the range and whose outcome
 * fits the requested status. An exception is logged and not rethrown, so Items keeps whatever was
 * added before it.
 */
using PDFShared.Classes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace PDFShared.Classes
{
    public class ReportItems
    {
        private DateTime _StartDate;
        private DateTime _EndDate;
        private TaskData.TaskProcessStatus _ProcessStatus;
        private List<ReportItem> _Items = new List<ReportItem>();

        public ReportItems(DateTime startDate, DateTime endDate, TaskData.TaskProcessStatus processStatus,
            bool restrictToInactiveRetryItems = false)
        {
            _StartDate = startDate;
            _EndDate = endDate;
            _ProcessStatus = processStatus;

            Init(startDate, endDate, restrictToInactiveRetryItems);
        }

        public List<ReportItem> Items
        {
            get { return _Items; }
            set { _Items = value; }
        }

        /// <summary>
        /// Both bounds are inclusive, so an item stamped exactly at _EndDate is still kept.
        /// </summary>
        private bool ItemToAdd(DateTime processedDate)
        {
            return ((processedDate >= _StartDate) && (processedDate <= _EndDate));
        }

        private void Init(DateTime startDate, DateTime endDate, bool restrictToInactiveRetryItems)
        {
            try
            {
                // First() throws when a record has no processed items, which ends the whole loop
                // through the catch below. Each processed item is then checked against the range
                // on its own rather than accepting the record as a whole.
                foreach (PDFInfo pdfInfo in PDFInfos.Instance.GetPDFInfosEnumerated(startDate, endDate)
                    .OrderByDescending(item => item.ProcessedItems.First().ProcessedDate))
                {

                    foreach (ProcessedItem processedItem in pdfInfo.ProcessedItems)
                    {
                        if (ItemToAdd(processedItem.ProcessedDate))
                        {
                            // In restricted mode the requested status plays no part in the filter.
                            // Only a retry that is the last retry and ended in Error is kept,
                            // though _ProcessStatus is still passed to ReadFrom.
                            if (restrictToInactiveRetryItems && (processedItem.ProcessType == ProcessedItem.ItemProcessType.Retry)
                                && processedItem.IsLastRetry && (processedItem.GetProcessStatus() == TaskData.TaskProcessStatus.Error))
                            {
                                Items.Add(new ReportItem().ReadFrom(pdfInfo, processedItem, _ProcessStatus));
                            }
                            else if (!restrictToInactiveRetryItems)
                            {
                                // The order of checks matters: no-text is tested before no-match,
                                // and either one excludes the item from the general status test.
                                // So an item is added at most once, under one category.
                                if (processedItem.HasNoText)
                                {
                                    if (_ProcessStatus == TaskData.TaskProcessStatus.NoText)
                                    {
                                        Items.Add(new ReportItem().ReadFrom(pdfInfo, processedItem, _ProcessStatus));
                                    }
                                }
                                else if (processedItem.GetIsNoMatch())
                                {
                                    if (_ProcessStatus == TaskData.TaskProcessStatus.NoMatch)
                                    {
                                        Items.Add(new ReportItem().ReadFrom(pdfInfo, processedItem, _ProcessStatus));
                                    }
                                }
                                else if (processedItem.GetProcessStatus() == _ProcessStatus
                                    && processedItem.ProcessType != ProcessedItem.ItemProcessType.Retry)
                                {
                                    Items.Add(new ReportItem().ReadFrom(pdfInfo, processedItem, _ProcessStatus));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is recorded with an empty message, and the caller receives a possibly
                // partial Items list.
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
            }
        }
    }
}
