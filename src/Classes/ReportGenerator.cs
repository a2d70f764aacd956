/*
 * Builds one HTML report for a date range and then stores it, sends it, or both. GenerateReport
 * calls GetHtml, which writes the title and range, then a table of outcome totals and a table of
 * task totals from PDFInfos, then one section per outcome from ReportItems. AppendItems and
 * AppendTable emit the tables, and every caption and value passes through Encode. The report is
 * written to disk before it is sent, so the sender gets the stored file's path along with the
 * HTML. Failures are logged rather than thrown, and for an automatic report the last-report time
 * is recorded whatever the outcome.
 */
using PDFShared.Classes._Options;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace PDFShared.Classes
{
    /// <summary>
    /// Builds a processing report as HTML from PDFInfos (totals) and ReportItems (one row per processed
    /// item), then stores and/or sends it as the report options say.
    /// </summary>
    public class ReportGenerator
    {
        public enum Periods
        {
            FromTo
        }

        public static ReportGenerator Instance { get; } = new ReportGenerator();

        private ReportGenerator()
        {
        }

        public void GenerateReport(ReportSettings settings)
        {
            OptionsReport reportOptions = Options.Instance.Report;

            try
            {
                string html = GetHtml(settings.DateFrom, settings.DateTo);
                // Stays null when StoreReport is off, so ReportSender then receives null as the
                // path alongside the HTML.
                string fullPath = null;

                if (reportOptions.StoreReport)
                {
                    // The folder is created first so the write below cannot fail on a missing
                    // directory; an existing folder is left as it is.
                    Directory.CreateDirectory(reportOptions.StorageDirectory);
                    // The name is precise to the second, for example Report_ followed by the date
                    // and then hours, minutes and seconds joined by dashes. A second report in the
                    // same second would give the same name, and WriteAllText replaces an existing
                    // file.
                    fullPath = Path.Combine(reportOptions.StorageDirectory, "Report_" + DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + ".html");
                    File.WriteAllText(fullPath, html, Encoding.UTF8);
                }

                if (reportOptions.SendReport)
                {
                    // This is reached only when storing succeeded or was switched off, because an
                    // exception while storing jumps straight to the catch.
                    new ReportSender().SendReport(fullPath, html);
                }
            }
            catch (Exception ex)
            {
                // Any failure while building, storing or sending ends the attempt here, so
                // GenerateReport itself does not throw.
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
            }

            // An automatic report counts as made for today even when it failed, so a failing
            // report is not tried again on every pass.
            if (settings.OutputTarget == ReportSettings.OutputTargets.Auto)
            {
                IPCData.LastAutoReport = DateTime.Now;
            }
        }

        private string GetHtml(DateTime dateFrom, DateTime dateTo)
        {
            var html = new StringBuilder();
            // The range is shown with DateTime.ToString in the current culture, and the whole
            // heading text is HTML-encoded.
            html.Append("<html><body><h1>" + Encode(LocRes.GetString("Report_Title")) + "</h1><p>"
                + Encode(dateFrom.ToString() + " - " + dateTo.ToString()) + "</p>");

            // These values are numbers, so ToString never yields an empty string. AppendTable
            // therefore keeps every totals row, including rows whose count is 0.
            var statusTotals = PDFInfos.Instance.GetProcessStatusTotalValues(dateFrom, dateTo);
            AppendTable(html, new List<string[]>()
            {
                new[] { LocRes.GetString("Report_SuccessFirstTry"), statusTotals.successFirstTry.ToString() },
                new[] { LocRes.GetString("Report_SuccessFixed"), statusTotals.successFixed.ToString() },
                new[] { LocRes.GetString("Report_ErrorFixed"), statusTotals.errorFixed.ToString() },
                new[] { LocRes.GetString("Report_UserDeletion"), statusTotals.userDeletion.ToString() },
                new[] { LocRes.GetString("Report_SuccessJustNow"), statusTotals.successJustNow.ToString() },
                new[] { LocRes.GetString("Report_StillOpenErrors"), statusTotals.stillOpenErrors.ToString() }
            });

            var taskTotals = PDFInfos.Instance.GetTaskSpecificTotalValues(dateFrom, dateTo);
            AppendTable(html, new List<string[]>()
            {
                new[] { TaskSettings.GetTaskTypeAsString(TaskSettings.Types.Rename), taskTotals.rename.ToString() },
                new[] { TaskSettings.GetTaskTypeAsString(TaskSettings.Types.Move), taskTotals.move.ToString() },
                new[] { TaskSettings.GetTaskTypeAsString(TaskSettings.Types.Copy), taskTotals.copy.ToString() },
                new[] { TaskSettings.GetTaskTypeAsString(TaskSettings.Types.SaveAttachments), taskTotals.saveAttachments.ToString() },
                new[] { TaskSettings.GetTaskTypeAsString(TaskSettings.Types.SaveExtract), taskTotals.saveMsgDocument.ToString() },
                new[] { TaskSettings.GetTaskTypeAsString(TaskSettings.Types.Print), taskTotals.print.ToString() },
                new[] { TaskSettings.GetTaskTypeAsString(TaskSettings.Types.Merge), taskTotals.merge.ToString() },
                new[] { TaskSettings.GetTaskTypeAsString(TaskSettings.Types.Split), taskTotals.split.ToString() },
                new[] { TaskSettings.GetTaskTypeAsString(TaskSettings.Types.SendEmail), taskTotals.sendEmail.ToString() },
                new[] { TaskSettings.GetTaskTypeAsString(TaskSettings.Types.OCR), taskTotals.ocr.ToString() },
                new[] { TaskSettings.GetTaskTypeAsString(TaskSettings.Types.Delete), taskTotals.delete.ToString() },
                new[] { TaskSettings.GetTaskTypeAsString(TaskSettings.Types.UseTemplate), taskTotals.useTemplate.ToString() },
                new[] { TaskSettings.GetTaskTypeAsString(TaskSettings.Types.ChangeFileProtection), taskTotals.changeFileProtection.ToString() }
            });

            // The files whose last retry failed come first, then the items of each outcome.
            AppendItems(html, LocRes.GetString("Report_UserDeletion"), new ReportItems(dateFrom, dateTo, TaskData.TaskProcessStatus.Error, true));
            // The sections follow this fixed order. Error appears a second time here, without the
            // extra flag passed in the call above. A status with no items adds nothing, because
            // AppendItems returns early.
            foreach (TaskData.TaskProcessStatus status in new[] { TaskData.TaskProcessStatus.Error, TaskData.TaskProcessStatus.NoText,
                TaskData.TaskProcessStatus.NoMatch, TaskData.TaskProcessStatus.NotOverwritten, TaskData.TaskProcessStatus.Success })
            {
                AppendItems(html, TaskData.GetProcessStatusText(status), new ReportItems(dateFrom, dateTo, status));
            }

            return html.Append("</body></html>").ToString();
        }

        /// <summary>
        /// Writes a heading with the item count, such as a caption followed by (3), and then one
        /// two-column table for each item. Rows whose value is null or empty are dropped, so an
        /// item that was not split has no split row.
        /// </summary>
        private static void AppendItems(StringBuilder html, string caption, ReportItems reportItems)
        {
            if (!reportItems.Items.Any())
            {
                return;
            }

            html.Append("<h2>" + Encode(caption) + " (" + reportItems.Items.Count + ")</h2>");
            foreach (ReportItem item in reportItems.Items)
            {
                AppendTable(html, new List<string[]>()
                {
                    new[] { Localization.PDFShared.ReportItem.ProfileName(), item.ProfileName },
                    new[] { Localization.PDFShared.ReportItem.ProcessingType(), item.ProcessingType },
                    new[] { Localization.PDFShared.ReportItem.ProcessedDate(), item.ProcessedDate.ToString() },
                    new[] { Localization.PDFShared.ReportItem.FilePath(), item.OriginalFullPath },
                    new[] { Localization.PDFShared.ReportItem.PartialDocuments_Split(), item.PartialDocuments_Split },
                    new[] { Localization.PDFShared.ReportItem.StoredAttachments(), item.StoredAttachments },
                    new[] { Localization.PDFShared.ReportItem.StoredExtracts(), item.StoredExtracts },
                    new[] { Localization.PDFShared.ReportItem.PrintedFiles(), item.PrintedFiles },
                    new[] { Localization.PDFShared.ReportItem.OCRedFiles(), item.OCRedFiles },
                    new[] { Localization.PDFShared.ReportItem.MergedFiles(), item.MergedFiles },
                    new[] { Localization.PDFShared.ReportItem.CopiedFiles(), item.CopiedFiles },
                    new[] { Localization.PDFShared.ReportItem.MovedFiles(), item.MovedFiles },
                    new[] { Localization.PDFShared.ReportItem.RenamedFiles(), item.RenamedFiles },
                    new[] { Localization.PDFShared.ReportItem.FurtherProcessedFiles(), item.FurtherProcessedFiles },
                    new[] { Localization.PDFShared.ReportItem.SentFiles(), item.FileRecipients },
                    new[] { Localization.PDFShared.ReportItem.DeletedFiles(), item.DeletedFiles },
                    new[] { Localization.PDFShared.ReportItem.ChangedFileProtections(), item.ChangedFileProtections },
                    new[] { Localization.PDFShared.ReportItem.TemplatesUsed(), item.TemplatesUsed },
                    new[] { Localization.PDFShared.ReportItem.Notifications(), item.Notifications }
                });
            }
        }

        /// <summary>
        /// One row per caption and value; rows without a value are left out.
        /// </summary>
        private static void AppendTable(StringBuilder html, List<string[]> rows)
        {
            // The table element is written even when every row is filtered out, which leaves an
            // empty table.
            html.Append("<table border=\"1\">");
            // Only the value column is checked; a row with a caption but no value is left out.
            foreach (string[] row in rows.Where(r => !string.IsNullOrEmpty(r[1])))
            {
                html.Append("<tr><td>" + Encode(row[0]) + "</td><td>" + Encode(row[1]) + "</td></tr>");
            }
            html.Append("</table>");
        }

        private static string Encode(string text)
        {
            // The text is encoded first and only then are line breaks turned into br tags.
            // Replacing them first would escape the new tags into visible text. Only
            // Environment.NewLine is matched, so on Windows a lone line feed is left as it is.
            return WebUtility.HtmlEncode(text).Replace(Environment.NewLine, "<br>");
        }
    }
}
