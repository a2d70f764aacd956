/*
 * Saves files embedded in a PDF through the shared RunTask path, one run per attachment that a
 * task accepts. GetAttachments opens the document once and collects name and decoded bytes both
 * from the EmbeddedFiles name tree, walked with CollectNameLeaves, and from file attachment
 * annotations on every page. ProcessItem then applies the same profile selection as the base
 * class, but only to profiles with active save-attachment tasks. Each accepted attachment gets its
 * own TaskDataSaveAttachments, whose AttachmentName RunTask places in the storage config.
 */
using Patagames.Pdf.Net;
using Patagames.Pdf.Net.Annotations;
using Patagames.Pdf.Net.BasicTypes;
using Patagames.Pdf.Net.Exceptions;
using Patagames.Pdf.Net.Wrappers;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.IO.Compression;
using System.Linq;
using PDFShared.Classes._Data; 
using static PDFShared.Classes.TaskSettings;
using File = System.IO.File;
using Patagames.Pdf.Enums;
using PDFShared.Helpers;
using PDFShared.Classes._Service._Task;

namespace PDFShared.Classes._Service._Task {
    class TaskSaveAttachments : Task {
        public TaskSaveAttachments(Classes._Service.ProcessData processData) : base(processData, TaskSettings.Types.SaveAttachments) { }

        /// <summary>
        /// Replaces the base loop because one task may run many times, once per matching
        /// attachment, instead of once per file.
        /// </summary>
        public override void ProcessItem(TaskObjects taskObjects) {

            List<(string FileName, byte[] content)> attachments;
            // The document is opened only when some profile has an active save-attachment task;
            // otherwise the list stays empty and no task runs.
            if (_processData.Profiles.Any(p => p.Tasks.TasksSaveAttachments.Any(t => t.Active))) {
                attachments = GetAttachments(taskObjects);
            }
            else {
                attachments = new List<(string FileName, byte[] content)>();
            }

            // Profile order and the KeepProfiles and folder checks match the base ProcessItem.
            foreach (Profile profile in _processData.Profiles.Where(p => p.Tasks.TasksSaveAttachments.Any(t => t.Active))) {
                if (_processData.ProcessType != ProcessData.ProcessTypes.KeepProfiles || profile.General.CreationTime <= taskObjects.ProcessDate) {
                    if (_processData.ProfilePaths[profile.General.Id].Any(f => f.Equals(taskObjects.FolderPath, StringComparison.CurrentCultureIgnoreCase))) {
                        if (GetShouldBeIgnored(profile)) {
                            _processData.FileWasIgnored = true;
                        }
                        else {
                            // A filter failure with a message still enters the loop, so RunTask
                            // repeats the filter check and reports that message once per matching
                            // attachment; a silent failure skips the profile.
                            if (profile.Filter.IsValidFile(taskObjects.PDFInfo, profile.General.PasswordManager, out string msg, out List<Filter.Criteria> criteria) || !string.IsNullOrEmpty(msg)) {
                                taskObjects.Profile = profile;

                                foreach (TaskSettingsSaveAttachments task in profile.Tasks.TasksSaveAttachments.Where(t => t.Active)) {
                                    taskObjects.Task = task;
                                    // AttachmentManager decides by file name alone which
                                    // attachments this task saves; a file with no attachments
                                    // produces no task run and no report.
                                    foreach (var attachment in attachments.Where(a => task.AttachmentManager.GetIsValid(a.FileName))) {

                                        // Prefilled task data keeps RunTask from creating an empty
                                        // one, and carries the attachment's name and bytes to the
                                        // destination.
                                        TaskDataSaveAttachments originalTaskData = new TaskDataSaveAttachments {
                                            AttachmentName = attachment.FileName,
                                            Content = attachment.content
                                        };
                                        RunTask(taskObjects, originalTaskData);
                                    }
                                }

                                // With no matching attachments the profile may not count as having
                                // processed the file, so StopProcessingAfterApplying then lets
                                // later profiles run.
                                if (profile.General.StopProcessingAfterApplying && _processData.GetFileHasBeenProcessedByProfile(profile.General.Id)) {
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the process-wide password managers, not a profile's. If the document cannot be
        /// opened the list comes back empty and errorMessage is not used.
        /// </summary>
        private List<(string FileName, byte[] content)> GetAttachments(TaskObjects taskObjects) {
            var fileNames = new List<(string, byte[])>();
            using (var pdfDocument = PDFDataProvider.Instance.GetDocument(taskObjects.PDFInfo.CurrentPath.GetFullPath(), _processData.PasswordManagers, out string errorMessage)) {

                // check embedded files
                if (pdfDocument != null) {
                    using (var pdfTypeDictionary = pdfDocument.Root) {
                        // Embedded files are reached through Root, then Names, then EmbeddedFiles;
                        // a missing key at any level just skips the name tree.
                        if (pdfTypeDictionary.ContainsKey("Names")) {
                            using (var namesDic = pdfDocument.Root["Names"].As<PdfTypeDictionary>()) {
                                if (namesDic.ContainsKey("EmbeddedFiles")) {
                                    using (var embFilesDic = namesDic["EmbeddedFiles"].As<PdfTypeDictionary>()) {
                                        var leaves = new List<PdfTypeDictionary>();
                                        // A root that has Names is itself the only leaf; otherwise
                                        // its Kids are followed.
                                        if (embFilesDic.ContainsKey("Names")) {
                                            leaves.Add(embFilesDic);
                                        }
                                        else if (embFilesDic.ContainsKey("Kids")) {
                                            // For a tree split into Kids, every child is walked
                                            // down to its leaf nodes holding Names arrays.
                                            var kids = embFilesDic["Kids"] as PdfTypeArray;

                                            if (kids != null) {
                                                foreach (var kid in kids) {
                                                    CollectNameLeaves(kid.As<PdfTypeDictionary>(), leaves);
                                                }
                                                kids.Dispose();
                                            }
                                        }

                                        // Names arrays hold pairs of a key string and a file
                                        // specification dictionary, so the index steps by 2.
                                        foreach (var dictNames in leaves) {
                                            using (var names = dictNames["Names"].As<PdfTypeArray>()) {
                                                for (int i = 0; i < names.Count; i += 2) {
                                                    using (var n = names[i].As<PdfTypeString>()) {
                                                        using (PdfTypeDictionary d = names[i + 1].As<PdfTypeDictionary>()) {
                                                            // Name choice: a non-blank UF string wins; otherwise
                                                            // F as Unicode, then F as ANSI; otherwise the name
                                                            // tree key, or "" if it has no Unicode value.
                                                            string name = n.UnicodeString ?? "";
                                                            bool hasUnicodeName = false;
                                                            if (d.ContainsKey("UF")) {
                                                                using (var uf = d["UF"] as PdfTypeString) {
                                                                    if (uf != null && !string.IsNullOrWhiteSpace(uf.UnicodeString)) {
                                                                        name = (uf.UnicodeString ?? "");
                                                                        hasUnicodeName = true;
                                                                    }
                                                                }
                                                            }
                                                            if (!hasUnicodeName && d.ContainsKey("F")) {
                                                                using (var f = d["F"] as PdfTypeString) {
                                                                    if (f != null) {
                                                                        if (!string.IsNullOrWhiteSpace(f.UnicodeString)) {
                                                                            name = f.UnicodeString;
                                                                        }
                                                                        else if (!string.IsNullOrWhiteSpace(f.AnsiString)) {
                                                                            name = f.AnsiString;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            // The content is the decoded data of the F stream
                                                            // under EF.
                                                            using (var ef = d["EF"].As<PdfTypeDictionary>()) {
                                                                using (var efs = ef["F"].As<PdfTypeStream>())
                                                                {
                                                                    var bytes = efs.DecodedData;
                                                                    fileNames.Add((name, bytes));
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            dictNames.Dispose();
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // Annotation attachments are added after the name tree entries; the two
                    // sources are not merged, so the same file may appear twice.
                    foreach (var page in pdfDocument.Pages) {
                        var annots = page.Annots;
                        if (annots != null) {
                            foreach (var annotation in annots) {
                                if (annotation is PdfFileAttachmentAnnotation fileAttachment) {
                                    using (var fileSpecification = fileAttachment.FileSpecification) {
                                        using (var file = fileSpecification.EmbeddedFile) {
                                            var bytes = file.Stream.DecodedData;
                                            fileNames.Add((fileSpecification.FileName, bytes));
                                        }
                                    }
                                }
                                // Annotations, their collection and each page are disposed inside
                                // the loop so that pages do not stay open until the document is
                                // closed.
                                annotation?.Dispose();
                            }
                            annots.Dispose();
                        }
                        page.Dispose();
                    }
                }
            }

            return fileNames;
        }

        /// <summary>
        /// Depth-first: a node with Names is a leaf and is added as is; otherwise each of its Kids
        /// is visited. Nodes with neither add nothing.
        /// </summary>
        private static void CollectNameLeaves(PdfTypeDictionary node, List<PdfTypeDictionary> leaves) {
            if (node.ContainsKey("Names")) {
                leaves.Add(node);
            }
            else if (node.ContainsKey("Kids")) {
                var kids = node["Kids"] as PdfTypeArray;
                if (kids != null) {
                    foreach (var kid in kids) {
                        CollectNameLeaves(kid.As<PdfTypeDictionary>(), leaves);
                    }
                    kids.Dispose();
                }
            }
        }
    }
}
