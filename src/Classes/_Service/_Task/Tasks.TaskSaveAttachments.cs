/*
 * Extracts files embedded in a PDF and hands each one to a per-attachment save step for every
 * matching profile. PerformTask first reads the document's attachments once, and only if some
 * profile in scope has an active save-attachments task. It then walks the profiles that the
 * failure manager allows and picks those whose paths contain the file's folder. It skips profiles
 * that are ignored or whose filter rejects the file. For each active task, it passes every
 * attachment whose name the task accepts to the overload of PerformTask. GetAttachments gathers
 * the bytes from the EmbeddedFiles name tree and from file-attachment annotations, and disposes
 * the document before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Patagames.Pdf.Net;
using Patagames.Pdf.Net.Annotations;
using Patagames.Pdf.Net.BasicTypes;
using PDFShared.Classes;
using PDFShared.Classes._Service;

namespace PDFShared.Classes._Service._Task
{
    public static partial class Tasks
    {
        /// <summary>
        /// Extracts attachments from a PDF file.
        /// </summary>
        internal sealed class TaskSaveAttachments : TaskOperator
        {
            public TaskSaveAttachments(ProcessData processData) : base(processData, TaskSettings.Types.SaveAttachments) { }

            public override void PerformTask(TaskObjects taskObject)
            {
                var to = taskObject;

                bool hasActiveSaveAttachmentsTask(Profile obj) => obj.Tasks.TasksSaveAttachments.Any(x => x.Active);

                var anyProfileSavesAttachments = processData.GetProfilesInScope().Any(x => hasActiveSaveAttachmentsTask(x));

                // With no active task in scope, the empty list makes the innermost loop do
                // nothing, so the PDF is never opened.
                var fileAttachments = anyProfileSavesAttachments ? GetAttachments(to) : new List<(string attachmentName, byte[] content)>();

                foreach (var profile in processData.GetProfilesInScope().Where(x => ProcessFailureManager.Instance.GetCanApplyProfile(x)))
                {
                    // A profile that stops processing after applying, and already has a successful
                    // item for this file, ends the whole method when it has no active
                    // save-attachments task, so later profiles are not visited.
                    if (profile.General.StopProcessingAfterApplying && processData.GetFileHasBeenProcessedByProfile(profile.General.Id) && processData.GetCurrentProcessedItemsAsList().Any(x => x.ProfileId == profile.General.Id && x.GetProcessStatus() == TaskData.TaskProcessStatus.Success))
                    {
                        if (!profile.Tasks.TasksSaveAttachments.Any(x => x.Active))
                            return;
                    } //See if it has already been processed

                    if (profile.Tasks.TasksSaveAttachments.Any(x => x.Active))
                    {
                        // On a subsequent run, a profile created after the file's process date is
                        // passed over.
                        if (processData.ProcessType == ProcessedItem.ItemProcessType.Subsequent && profile.General.CreationTime > to.ProcessDate)
                            continue;

                        // The folder match ignores case under the current culture, so "C:\In"
                        // matches "c:\in".
                        if (processData.ProfilePaths[profile.General.Id].Any(x => x.Equals(to.FolderPath, StringComparison.CurrentCultureIgnoreCase)))
                        {
                            if (ShouldSkipProfile(profile))
                            {
                                processData.FileWasIgnored = true;
                                continue;
                            }

                            // The profile and task are written onto the shared TaskObjects before
                            // the save step runs, so it sees the current pair.
                            to.Profile = profile;

                            // A rejection that gives no reason defers the profile to subsequent
                            // operations instead of applying it now.
                            if (!to.Profile.Filter.IsValidFile(to.PDFInfo, out var reason, out _) && System.String.IsNullOrEmpty(reason))
                            {
                                processData.AddToProfilesWithSubsequentOperations(to.Profile);
                                continue;
                            }

                            var taskList = profile.Tasks.TasksSaveAttachments.Where(x => x.Active);

                            foreach (var task in taskList)
                            {
                                to.Task = task;

                                // Each task filters attachments by name through its own
                                // AttachmentManager, so two tasks may save different subsets of
                                // the same list.
                                foreach (var fa in fileAttachments.Where(x => task.AttachmentManager.GetIsValid(x.attachmentName)))
                                {
                                    var temp = new TaskDataSaveAttachments() {AttachmentName = fa.attachmentName, Content = fa.content};
                                    PerformTask(to, temp);
                                }
                            }

                            // Checked again after the tasks ran, so a stop-after-applying profile
                            // that has now succeeded ends processing before any later profile.
                            if (profile.General.StopProcessingAfterApplying && processData.GetFileHasBeenProcessedByProfile(profile.General.Id) && processData.GetCurrentProcessedItemsAsList().Any(x => x.ProfileId == profile.General.Id && x.GetProcessStatus() == TaskData.TaskProcessStatus.Success))
                                return;
                        }
                    }
                }
            }

            /// <summary>
            /// Collects every embedded file into a list of (name, bytes) pairs, from every leaf of
            /// the EmbeddedFiles name tree. Annotation attachments are appended after embedded
            /// files, and the same file may appear twice if it is both embedded and attached.
            /// </summary>
            private List<(string attachmentName, byte[] content)> GetAttachments(TaskObjects to)
            {
                var fileAttachments = new List<(string attachmentName, byte[] content)>();

                // A null document comes with an optional reason, which becomes the exception
                // message when it is present.
                var doc = PDFDataProvider.Instance.GetDocument(to.PDFInfo.CurrentPath.GetFullPath(), out var reason);

                try
                {
                    // Throwing inside the try still runs the finally, where the null-conditional
                    // Dispose copes with the missing document.
                    if (doc == null)
                    {
                        if (System.String.IsNullOrEmpty(reason))
                            throw new Exception(Strings.PDFLoadFailed);
                        else
                            throw new Exception(reason);
                    }

                    //Naming collections
                    var root = doc.Root; //All arrays and dictionaries are values accessed via root [] and container["key"]
                    // The chain runs Root, then /Names, then /EmbeddedFiles, and each step is
                    // skipped when the key is absent or the value is not a dictionary.
                    if (root.ContainsKey("Names"))
                    {
                        var nameDict = root["Names"].GetDirect() as PdfTypeDictionary;
                        if (nameDict != null)
                        {
                            if (nameDict.ContainsKey("EmbeddedFiles"))
                            {
                                var embeddedFilesDict = nameDict["EmbeddedFiles"].GetDirect() as PdfTypeDictionary;
                                if (embeddedFilesDict != null)
                                {
                                    // Each leaf node of the name tree carries its own flat Names
                                    // array, so every leaf is read the same way.
                                    foreach (var embeddedDict in PDFMetadataReader.GetNameTreeLeaves(embeddedFilesDict))
                                    {
                                        if (embeddedDict.ContainsKey("Names"))
                                        {
                                            var names = embeddedDict["Names"].GetDirect() as PdfTypeArray;
                                            if (names != null)
                                            {
                                                // The Names array alternates a key string and a file
                                                // specification, so stepping by two pairs them: for
                                                // [a, specA, b, specB], i takes 0 and 2.
                                                for (var i = 0; i < names.Count; i += 2)
                                                {
                                                    var embeddedName = names[i].As<PdfTypeString>();
                                                    var fileSpecDict = names[i + 1].As<PdfTypeDictionary>();
                                                    // The tree key is the fallback name when the file
                                                    // specification has no usable name.
                                                    var attachmentName = embeddedName.UnicodeString ?? System.String.Empty;
                                                    var nameFound = false;
                                                    // Name priority is a non-blank UF, then a non-blank
                                                    // Unicode F, then a non-blank ANSI F. For UF
                                                    // "report.pdf" with F "rep.pdf", the name is
                                                    // "report.pdf".
                                                    if (fileSpecDict.ContainsKey("UF"))
                                                    {
                                                        var tempValue = fileSpecDict["UF"].GetDirect() as PdfTypeString;
                                                        if (tempValue != null && !System.String.IsNullOrWhiteSpace(tempValue.UnicodeString))
                                                        {
                                                            attachmentName = tempValue.UnicodeString ?? System.String.Empty;
                                                            nameFound = true;
                                                        }
                                                    }

                                                    if (!nameFound && fileSpecDict.ContainsKey("F"))
                                                    {
                                                        if (fileSpecDict["F"].GetDirect() is PdfTypeString tp)
                                                            if (!(System.String.IsNullOrWhiteSpace(tp.UnicodeString)))
                                                                attachmentName = tp.UnicodeString;
                                                            else if (!(System.String.IsNullOrWhiteSpace(tp.AnsiString)))
                                                                attachmentName = tp.AnsiString;
                                                    }

                                                    // The bytes come from the stream under the
                                                    // specification's EF dictionary at key F, decoded
                                                    // through its filters.
                                                    var fileAttachment = fileSpecDict["EF"].GetDirect().As<PdfTypeDictionary>()["F"].GetDirect().As<PdfTypeStream>().DecodedData;

                                                    // Entries keep tree order, and duplicate names are
                                                    // kept as separate items.
                                                    fileAttachments.Add(new ValueTuple<string, byte[]>(attachmentName, fileAttachment));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //Annotations
                    foreach (PdfPage page in doc.Pages)
                    {
                        // Pages without annotations yield null, so they are skipped.
                        var annotations = page.Annots;
                        if (annotations != null)
                            foreach (var annotation in annotations)
                            {
                                // Only file-attachment annotations contribute. Links, notes and
                                // other kinds are ignored.
                                if (annotation is PdfFileAttachmentAnnotation)
                                {
                                    var fileSpecification = (annotation as PdfFileAttachmentAnnotation).FileSpecification;
                                    var fileAttachment = fileSpecification.EmbeddedFile.Stream.DecodedData;
                                    // Annotation attachments take their name from the file
                                    // specification's FileName, not from any tree key.
                                    fileAttachments.Add(new ValueTuple<string, byte[]>(fileSpecification.FileName, fileAttachment));
                                }
                            }
                    }
                }
                finally
                {
                    // The document is released whether extraction finished or threw, and the byte
                    // arrays collected before that are returned.
                    doc?.Dispose();
                }

                return fileAttachments;
            }
        }
    }
}
