/*
 * Reads a PDF file's properties into a PDFInfo, and records and reports the failure when that read
 * doesn't succeed. TryGetPDFInfoFromFile waits for the file to be free, reads it through
 * TryReadPDF and keeps any error message in a field. HandleInvalidPDFInfo uses that stored message
 * in its report, then reads the file again with onNewThread false. If that second read works, it
 * records a failed-metadata processed item for the file. Each read runs on its own STA thread,
 * waited on for up to ten seconds.
 */
using System;
using System.Threading;

using System.Windows.Forms;

using Patagames.Pdf.Net;
using Patagames.Pdf.Net.Exceptions;

using PDFShared.Classes._Data;
using PDFShared.Classes._Options;
using System.Linq;

namespace PDFShared.Classes._Service
{
    /// <summary>
    /// Reads the data from the pdf file and provides access to
    /// it in a programmatic way.
    /// </summary>
    public class PDFInfoReader
    {
        /// <summary>
        /// Supplies the process type, date and scope that HandleInvalidPDFInfo uses for the
        /// processed item it records.
        /// </summary>
        private ProcessData m_ProcessData;
        private string m_Filepath = string.Empty;
        /// <summary>
        /// Error text of the last TryGetPDFInfoFromFile call. HandleInvalidPDFInfo builds its
        /// report from it, so both must run on the same instance, in that order.
        /// </summary>
        private string m_ReadDataErrorMessage = string.Empty;

        public PDFInfoReader(string filePath, ProcessData processData)
        {
            this.m_Filepath = filePath;
            this.m_ProcessData = processData;
        }

        /// <summary>
        /// Reads the pdf file contents into a pdfinfo object
        /// </summary>
        /// <param name="pdfInfo"></param>
        /// <returns>True if the file is read ok, else returns false</returns>
        public bool TryGetPDFInfoFromFile(out PDFInfo pdfInfo)
        {
            pdfInfo = null;
            bool retVal = false;

            try
            {
                PrepareFileToBeRead();
                // The error message is written straight into the field, so a later
                // HandleInvalidPDFInfo sees it.
                retVal = TryReadPDF(true, out pdfInfo, out this.m_ReadDataErrorMessage);
            }
            catch(System.Exception ex)
            {
                this.m_ReadDataErrorMessage = (ex.InnerException ?? ex).Message;
                ErrorLog.Instance.Add(new ErrorLogItem(ex, this.m_Filepath));
            }

            // Success needs all three: a true result, a non-null info and no error text. A read
            // that returns data together with a message still counts as a failure.
            return retVal && pdfInfo != null && string.IsNullOrEmpty(this.m_ReadDataErrorMessage);
        }

        /// <summary>
        /// Reports an error, does extra error handling and moving bad files
        /// if settings are correct
        /// </summary>
        public void HandleInvalidPDFInfo()
        {
            // cReason wraps the message on both sides; with no stored message, the reason part is
            // empty.
            string errorReason = string.IsNullOrEmpty(this.m_ReadDataErrorMessage) ? string.Empty: StaticConstants.cReason + this.m_ReadDataErrorMessage + StaticConstants.cReason;
            string generalErrorMsg = StringHelper.LocalizeText("There was an error retrieving the properties of the PDF file.") + StaticConstants.cReadingPDFFileSuccessfullyFailed + Environment.NewLine + errorReason + Environment.NewLine + this.m_Filepath;
            bool emailMessageAlreadySent = false;
            bool emailProcessingErrorMessageAlreadySent = false;

            // If this second read yields a PDFInfo, the failure is recorded against it under a
            // fresh id. Otherwise the error is only counted, reported and, if enabled, the file
            // moved.
            if(TryReadPDF(false, out PDFInfo info, out string errMsg))
            {
                info = PDFInfos.Instance.GetPDFInfoWithNewId(info);

                ProcessedItem processedItem = new ProcessedItem()
                {
                    ProcessType = this.m_ProcessData.ProcessType,
                    ProcessedDate = this.m_ProcessData.ProcessedDate,
                    PDFInfoId = info.Id,
                    ReadingMetadataFailed = true,
                    ErrorMsg = this.m_ReadDataErrorMessage,
                };

                info.ProcessedItems.Add(processedItem);
                ProgressInfo.IncValue(ProgressInfo.Values.ErrorCount);
                Notification.ReportGeneralError(generalErrorMsg, out emailMessageAlreadySent);

                if(Options.Instance.Processing.MoveFilesCausingErrors)
                {
                    // Passes the processed item and info along; the else branch has no info and
                    // passes null for both.
                    FileHelper.MoveFileReportErrors(this.m_Filepath, Options.Instance.Processing.PathForFilesCausingErrors, processedItem, info, out bool isTemporary, out emailProcessingErrorMessageAlreadySent);
                }

                // Only directory scans store the info in PDFInfos; the second argument is true for
                // Regular process types.
                if(this.m_ProcessData.ProcessScope == ProcessData.ProcessScopes.FilesWithinDirectories)
                {
                    PDFInfos.Instance.AddOrUpdate(info, this.m_ProcessData.ProcessType == ProcessedItem.ItemProcessType.Regular);
                }
            }
            else
            {
                ProgressInfo.IncValue(ProgressInfo.Values.ErrorCount);
                Notification.ReportGeneralError(generalErrorMsg, out emailMessageAlreadySent);
                if(Options.Instance.Processing.MoveFilesCausingErrors)
                {
                    FileHelper.MoveFileReportErrors(this.m_Filepath, Options.Instance.Processing.PathForFilesCausingErrors, null, null, out bool isTemporary, out emailProcessingErrorMessageAlreadySent);
                }
            }

            // The flags are combined so the pause sees whether either the report or the move
            // already sent an email.
            EmailHelper.PauseAfterSendingEmail(false, emailMessageAlreadySent || emailProcessingErrorMessageAlreadySent);
        }

        private void PrepareFileToBeRead()
        {
            FileHelper.WaitUntilFileIsAvailable(this.m_Filepath, out bool isAvailable, 5);
            // If the file is still unavailable, the exception below is caught by
            // TryGetPDFInfoFromFile and becomes the stored error message.
            if(!isAvailable)
            {
                throw new System.Exception(StringHelper.LocalizeText("The file could not be read because it is being used by another process."));
            }
        }

        /// <summary>
        /// Reads a pdf file on a separate STA thread, waiting at most 10 seconds for it to finish.
        /// </summary>
        /// <param name="onNewThread">passed on to the PDFInfo reader</param>
        /// <param name="pdfInfo">the object that will contain the file information</param>
        /// <param name="errorMessage">the error reported if the file cannot be read</param>
        /// <returns>true if the file is read ok, else false</returns>
        private bool TryReadPDF(bool onNewThread, out PDFInfo pdfInfo, out string errorMessage)
        {
            errorMessage = string.Empty;
            pdfInfo = null;
            PDFInfo readPdfInfo = null;
            bool couldReadPDFData = false;
            string readErrorMessage = string.Empty;

            // Results come back through captured locals, because a lambda can't assign the
            // method's out parameters.
            Thread pdfReadThread = new Thread(() =>
            {
                try
                {
                    readPdfInfo = new PDFInfo(this.m_Filepath, -1, out readErrorMessage, onNewThread);
                    couldReadPDFData = readPdfInfo != null && readPdfInfo.HasSuccessfullyRead;
                }
                catch(System.Exception ex)
                {
                    readErrorMessage = (ex.InnerException ?? ex).Message;
                }
            });

            // Set before Start, because the apartment state can't be changed once the thread is
            // running.
            pdfReadThread.SetApartmentState(ApartmentState.STA);
            pdfReadThread.Start();
            // Join waits at most 10 000 ms; the result is then built from whatever the captured
            // locals hold at that moment.
            pdfReadThread.Join(10000);

            pdfInfo = readPdfInfo;
            errorMessage = readErrorMessage;

            // Uses the same three-part check as TryGetPDFInfoFromFile, applied to this single
            // read.
            return couldReadPDFData && pdfInfo != null && string.IsNullOrEmpty(errorMessage);
        }
    }
}
