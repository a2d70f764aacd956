/*
 * Collects every embedded file in a PDF and saves the ones each applicable profile's
 * save-attachments tasks accept. Process reads the attachments once, up front, then walks the
 * profiles in scope that are active and allowed to apply. It saves matching attachments per task
 * through SaveFile. GetAttachments opens the document through PDFDataProvider and reads the
 * EmbeddedFiles name tree, flattened by CollectNameLeaves, then the file attachment annotations on
 * each page. The document is disposed before the list is returned.
 */
using Patagames.Pdf.Net;
using Patagames.Pdf.Net.Annotations;
using Patagames.Pdf.Net.BasicTypes;
using Patagames.Pdf.Net.Wrappers;
using PDFShared.Classes;
using PDFShared.Classes._Service;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

internal sealed class SaveAttachmentsTask : TaskBase {
    public SaveAttachmentsTask(ProcessData processData) : base(processData, TaskSettings.Types.SaveAttachments) {
    }

    public override void Process(TaskObjects taskObjects) {
        // The document is opened only when at least one profile in scope has an active
        // save-attachments task; otherwise the loop below runs over an empty list.
        List<(string attachmentName, byte[] content)> attachments = FileData.GetProfilesInScope().Any(p => p.Tasks.TasksSaveAttachments.Any(c => c.Active))
            ? GetAttachments(taskObjects)
            : new List<(string attachmentName, byte[] content)>();

        //Saving attachments

        var profiles = FileData.GetProfilesInScope()
                .Where(p => p.Tasks.TasksSaveAttachments.Any(c => c.Active))
                .Where(p => ProcessFailureManager.Instance.GetCanApplyProfile(p));

        foreach (var profile in profiles) {
            // When reprocessing, a profile created after the file's recorded process date is
            // skipped.
            if (FileData.ProcessType == FileProcessType.Reprocessing && profile.General.CreationTime > taskObjects.ProcessDate)
                continue;

            // A profile applies only if one of its configured paths equals the file's folder,
            // compared case-insensitively under the current culture.
            if (FileData.ProfilePaths[profile.General.Id].Any(t => t.Equals(taskObjects.FolderPath, StringComparison.CurrentCultureIgnoreCase))) {
                if (FileWasIgnored(profile)) {
                    FileData.FileWasIgnored = true;
                    continue;
                }

                taskObjects.Profile = profile;

                // A filter miss with an empty error records the profile for subsequent operations
                // and skips saving; a miss that carries an error message falls through and saves.
                if (!taskObjects.Profile.Filter.IsValidFile(taskObjects.PDFInfo, out var error, out var _) && string.IsNullOrEmpty(error)) {
                    FileData.AddToProfilesWithSubsequentOperations(taskObjects.Profile);
                    continue;
                }

                foreach (var task in profile.Tasks.TasksSaveAttachments.Where(c => c.Active)) {
                    taskObjects.Task = task;
                    // Each attachment is saved once per active task whose AttachmentManager
                    // accepts its name, so several tasks can save the same attachment.
                    foreach (var attachment in attachments.Where(t => task.AttachmentManager.GetIsValid(t.attachmentName))) {
                        var fileData = new TaskDataSaveAttachments {
                            AttachmentName = attachment.attachmentName,
                            Content = attachment.content
                        };

                        SaveFile(taskObjects, fileData);
                    }
                }

                // The return ends the whole profile loop, not just this profile, once the file
                // counts as processed by it.
                if (profile.General.StopProcessingAfterApplying && FileData.GetFileHasBeenProcessedByProfile(profile.General.Id))
                    return;
            }
        }
    }

    private List<(string attachmentName, byte[] content)> GetAttachments(TaskObjects taskObjects) {
        List<(string attachmentName, byte[] content)> attachments = new List<(string attachmentName, byte[] content)>();

        // A null document raises an exception with the provider's message, or a localized fallback
        // when that message is empty; the finally block then has nothing to dispose.
        var document = PDFDataProvider.Instance!.GetDocument(taskObjects.PDFInfo!.CurrentPath!.GetFullPath(), out var errMsg);
        try {
            if (document == null) {
                if (string.IsNullOrEmpty(errMsg))
                    throw new Exception(LocalizedStrings.LookupText31());

                throw new Exception(errMsg);
            }

            if (document.Root.ContainsKey("Names") && document.Root!["Names"].As<PdfTypeDictionary>().ContainsKey("EmbeddedFiles")) {
                var embed = document.Root!["Names"].As<PdfTypeDictionary>()["EmbeddedFiles"].As<PdfTypeDictionary>();
                // Every leaf of the name tree is read, including those below intermediate nodes.
                var leaves = new List<PdfTypeDictionary>();
                CollectNameLeaves(embed, leaves);

                foreach (var embedInner in leaves) {
                    var embedArray = embedInner["Names"].As<PdfTypeArray>();
                    // A leaf's Names array alternates key string and file specification
                    // dictionary, so the index steps by two: for [k0, d0, k1, d1], entries are
                    // read at i = 0 and i = 2.
                    for (int i = 0; i < embedArray!.Count; i += 2) {
                        var key = embedArray[i].As<PdfTypeString>();
                        var dict = embedArray[i + 1].As<PdfTypeDictionary>();

                        // The name is chosen in this order: a non-blank UF, then F as Unicode,
                        // then F as ANSI, and finally the name-tree key.
                        string name = key!.UnicodeString ?? String.Empty;
                        if (dict.ContainsKey("UF") && dict["UF"] is PdfTypeString unicodeName && !String.IsNullOrWhiteSpace(unicodeName.UnicodeString)) {
                            name = unicodeName.UnicodeString ?? String.Empty;
                        } else if (dict.ContainsKey("F")) {
                            if (dict["F"] is PdfTypeString pdfName) {
                                if (!String.IsNullOrWhiteSpace(pdfName.UnicodeString))
                                    name = pdfName.UnicodeString;
                                else if (!String.IsNullOrWhiteSpace(pdfName.AnsiString))
                                    name = pdfName.AnsiString;
                            }
                        }

                        var embeddedFile = dict["EF"].As<PdfTypeDictionary>()["F"].As<PdfTypeStream>();
                        byte[] buffer = embeddedFile.DecodedData;
                        attachments.Add((name, buffer));
                    }
                }
            }

            // Annotation attachments are appended after the name-tree ones, so a file reachable
            // both ways can appear twice.
            foreach (var page in document.Pages) {
                var annots = page.Annots;
                if (annots != null) {
                    foreach (var annot in annots) {
                        if (annot is PdfFileAttachmentAnnotation attachment) {
                            PdfFileSpecification FileSpecification = attachment.FileSpecification;
                            byte[] buffer = FileSpecification.EmbeddedFile.Stream.DecodedData;
                            attachments.Add((FileSpecification.FileName, buffer));
                        }
                    }
                }
            }
        } finally {
            if (document != null)
                document.Dispose();
        }
        return attachments;
    }

    /// <summary>
    /// A node holding Names is a leaf and is added without looking at its Kids; any other node
    /// recurses into its Kids in order, and a null node adds nothing.
    /// </summary>
    private static void CollectNameLeaves(PdfTypeDictionary? node, List<PdfTypeDictionary> leaves) {
        if (node == null)
            return;
        if (node.ContainsKey("Names"))
            leaves.Add(node);
        else if (node.ContainsKey("Kids") && node["Kids"] is PdfTypeArray kids) {
            foreach (var kid in kids)
                CollectNameLeaves(kid.As<PdfTypeDictionary>(), leaves);
        }
    }
}
