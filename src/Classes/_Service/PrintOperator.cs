/*
 * Prints the PDF file of a print task to the printer named in the task's settings. PerformTask
 * first checks the printer's queue through GetPrinterInstallStatus, unless an option turns that
 * check off, and then calls PrintFile. PrintFile opens the document, copies the stored printer,
 * page, size and range settings onto a PdfPrintDocument, and prints it. Results are written to the
 * task data as a status and an error message. Exceptions are logged and turned into messages
 * instead of reaching the caller.
 */
using PDFShared.Properties;
using Patagames.Pdf.Net;
using Patagames.Pdf.Net.Controls.WinForms;
using System;
using System.Drawing.Printing;
using System.IO;
using System.Printing;

namespace PDFShared.Classes._Service
{
    public class PrintOperator
    {
        public PrintOperator()
        {

        }

        public static bool PerformTask(TaskObjects taskObjects, TaskDataPrint taskData)
        {
            // The task must be a TaskSettingsPrint, or the property read throws; nothing in this
            // method catches that exception.
            var printSettings = (taskObjects.Task as TaskSettingsPrint).PrintSettings;
            taskData.PrinterName = printSettings.PrinterName;
            string installStatusDescr;
            // When the simplified check is on, the queue is not checked here. A missing printer is
            // then caught only by PrinterSettings.IsValid or by exceptions inside PrintFile.
            if (!Classes._Options.Options.Instance.Other.SimplifiedPrinterAvailabilityCheck && !GetPrinterInstallStatus(printSettings.PrinterName, out installStatusDescr))
            {
                taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                taskData.ErrorMessage = ProcessTaskStrings.Error + EnumDescriptionToStringConverter.GetStringValue(StringSource.View, LogItemLocation.ProcessTask) + installStatusDescr;
                return false;
            }
            PrintFile(taskObjects, taskData, printSettings);
            // The result comes from the status that PrintFile writes, so NoMatch also returns
            // false.
            return taskData.ProcessStatus == TaskData.TaskProcessStatus.Success;
        }

        /// <summary>
        /// Fails with a "printer name" message when the queue reports an error, no paper or
        /// offline. A busy queue still passes. Any exception from the print server or the queue
        /// lookup, such as an unknown printer name, is logged and reported as "cannot be located".
        /// </summary>
        private static bool GetPrinterInstallStatus(string aPrinterName, out string aPrinterStatusDescr)
        {
            aPrinterStatusDescr = string.Empty;
            try
            {
                using (LocalPrintServer localPrintServer = new LocalPrintServer())
                {
                    bool isInError = false, isOutOfPaper = false, isOffline = false, isBufferred = false;
                    PrintQueue printQueue = localPrintServer.GetPrintQueue(aPrinterName);
                    isInError = printQueue.IsInError;
                    isOutOfPaper = printQueue.IsOutOfPaper;
                    isOffline = printQueue.IsOffline;
                    isBufferred = printQueue.IsBusy;

                    if (isInError || isOutOfPaper || isOffline)
                    {
                        aPrinterStatusDescr = string.Format(ProcessTaskStrings.ErrorPrinterName, aPrinterName);
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                aPrinterStatusDescr = string.Format(ProcessTaskStrings.ErrorPrinterCannotBeLocated, aPrinterName);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes one of three statuses. It writes Success only after Print returns, NoMatch when
        /// the page range is empty, and Error in the catch.
        /// </summary>
        private static void PrintFile(TaskObjects aTaskObjects, TaskDataPrint aTaskData, PagePrintSettings aPrintSettings)
        {
            try
            {
                string errorMsg;
                string currentPath = aTaskObjects.PDFInfo.CurrentPath.GetFullPath();
                // The provider reports failure by returning null with an optional message.
                // Throwing here sends that message, or a general one, to the catch below, which
                // builds the task's error text.
                using (var pdfDocument = PDFDataProvider.Instance.GetDocument(currentPath, out errorMsg))
                {
                    if (pdfDocument == null)
                    {
                        if (string.IsNullOrEmpty(errorMsg))
                            throw new Exception(ProcessTaskStrings.ErrorGettingPdfDoc);
                        else
                            throw new Exception(errorMsg);
                    }

                    using (var printDocument = new PdfPrintDocument(pdfDocument))
                    {
                        printDocument.DocumentName = Path.GetFileName(currentPath);
                        // StandardPrintController prints without the progress dialog that the
                        // default WinForms controller shows. This matters because the task runs
                        // without user interaction.
                        printDocument.PrintController = new StandardPrintController();
                        // Printer settings are always applied. Page settings are applied only when
                        // the task does not ask for the printer's own defaults, so the printer's
                        // default page settings are used otherwise.
                        aPrintSettings.AssignToPrinterSettings(printDocument.PrinterSettings);
                        if (!aPrintSettings.UsePrintersDefaultPrintSettings)
                        {
                            aPrintSettings.AssignToPageSettings(printDocument.DefaultPageSettings);
                        }

                        if (!printDocument.PrinterSettings.IsValid)
                        {
                            aTaskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                            aTaskData.ErrorMessage = ProcessTaskStrings.Error + EnumDescriptionToStringConverter.GetStringValue(StringSource.View, LogItemLocation.ProcessTask) +
                                                     string.Format(ProcessTaskStrings.ErrorPrinterCannotBeLocated, printDocument.PrinterSettings.PrinterName);
                        }

                        printDocument.AutoRotate = aPrintSettings.AutoRotateOption == PagePrintSettings.AutoRotateOptions.DoAutoRotate;
                        printDocument.AutoCenter = aPrintSettings.AutoCenterOption == PagePrintSettings.AutoCenterOptions.DoAutoCenter;
                        var sizeMode = aPrintSettings.PrintSizeModeOption;
                        var customScaleInPerc = aPrintSettings.ScalingInPercent;
                        // Size modes not listed here leave PdfPrintDocument's own default size
                        // mode. Scale is set only for CustomScale, so a stored percentage has no
                        // effect in Fit or ActualSize.
                        switch (sizeMode)
                        {
                            case PagePrintSettings.PrintSizeModeOptions.Fit:
                                printDocument.PrintSizeMode = PrintSizeMode.Fit;
                                break;
                            case PagePrintSettings.PrintSizeModeOptions.ActualSize:
                                printDocument.PrintSizeMode = PrintSizeMode.ActualSize;
                                break;
                            case PagePrintSettings.PrintSizeModeOptions.CustomScale:
                                printDocument.PrintSizeMode = PrintSizeMode.CustomScale;
                                printDocument.Scale = customScaleInPerc;
                                break;
                            default:
                                break;
                        }

                        // For any range other than All, GetPageRange resolves the bounds against
                        // the document's page count. If it fails, the status becomes NoMatch and
                        // the method returns before printing; the using blocks still dispose both
                        // documents.
                        if (aPrintSettings.PageRange.Range != PagePrintSettings.PageRangeOptions.All)
                        {
                            int pageFrom, pageTo;
                            if (aPrintSettings.PageRange.GetPageRange(pdfDocument.Pages.Count, out pageFrom, out pageTo))
                            {
                                printDocument.PrinterSettings.PrintRange = PrintRange.SomePages;
                                printDocument.PrinterSettings.FromPage = pageFrom;
                                printDocument.PrinterSettings.ToPage = pageTo;
                            }
                            else
                            {
                                aTaskData.ProcessStatus = TaskData.TaskProcessStatus.NoMatch;
                                return;
                            }
                        }
                        else
                        {
                            // Even for All, the range is set to explicit bounds. For example, a
                            // 12-page document prints pages 1 to 12.
                            printDocument.PrinterSettings.PrintRange = PrintRange.SomePages;
                            printDocument.PrinterSettings.FromPage = 1;
                            printDocument.PrinterSettings.ToPage = pdfDocument.Pages.Count;
                        }

                        printDocument.Print();
                    }
                }
                // Reached only when no early return or exception occurred. This means Print has
                // returned without throwing.
                aTaskData.ProcessStatus = TaskData.TaskProcessStatus.Success;
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                aTaskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                // The inner exception's message is preferred when one exists, so the task reports
                // the underlying cause rather than the wrapping error.
                aTaskData.ErrorMessage = ProcessTaskStrings.Error + EnumDescriptionToStringConverter.GetStringValue(StringSource.View, LogItemLocation.ProcessTask) +
                                         (ex.InnerException ?? ex).Message;
            }
        }
    }
}
