/*
 * Helpers the e-mail senders share. They replace placeholders in a text in three passes, gather
 * the primary and secondary files to attach, and check that every file exists. When the task asks
 * for it, they swap the files for copies with plain ASCII names that the caller must delete. They
 * also list the local images an HTML body shows, with a content id for each, and pause after a
 * message.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using HtmlAgilityPack;
using PDFShared.Classes._Options;

namespace PDFShared.Classes._Service
{
    /// <summary>
    /// What the e-mail senders share: texts with placeholders, the files to attach and the pause
    /// after a message.
    /// </summary>
    public static class EmailHelper
    {
        public static string GetTextWithPlaceholdersReplaced(string text, TaskObjects taskObjects)
        {
            // Extraction data placeholders are replaced first, then the file's properties with the
            // process date, and environment variables last; a null text is treated as empty.
            text = DataPlaceHolderHelper.GetWithPlaceHoldersReplaced(text ?? string.Empty, taskObjects.ExtractionResults);
            text = PropertyPlaceHolderHelper.GetWithPlaceHoldersReplaced(text, taskObjects.PDFInfo, taskObjects.ProcessDate);

            return EnvironmentVariablesHelper.GetWithPlaceHoldersReplaced(text);
        }

        /// <summary>
        /// The processed file, or all files of the primary subgroup when a file group is processed
        /// together.
        /// </summary>
        public static bool GetPrimaryFiles(TaskObjects taskObjects, List<string> tempFilesToDelete, out string errorMessage, out List<string> files)
        {
            // When SubgroupInfos is null, or there is no primary subgroup, the result is null and
            // only the current file is attached.
            SubgroupInfo primarySubgroupInfo = taskObjects.SubgroupInfos?.FirstOrDefault(x => x.Ordinality == SubgroupInfo.Ordinalities.Primary);

            // Example: a primary subgroup of three files processed together gives all three files;
            // with ProcessFilesIndividually set, only the current file is attached.
            files = primarySubgroupInfo != null && !taskObjects.Profile.FileGroup.ProcessFilesIndividually
                ? primarySubgroupInfo.Files.ToList()
                : new List<string>() { taskObjects.PDFInfo.CurrentPath.GetFullPath() };

            return GetFilesReadyToAttach(taskObjects, tempFilesToDelete, ref files, out errorMessage);
        }

        /// <summary>
        /// The files of the secondary subgroups and those the task's dynamic attachments find.
        /// </summary>
        public static bool GetSecondaryFiles(TaskObjects taskObjects, List<string> tempFilesToDelete, out string errorMessage, out List<string> files)
        {
            // A null SubgroupInfos yields an empty list before the dynamic attachments are added.
            files = (taskObjects.SubgroupInfos ?? new List<SubgroupInfo>())
                .Where(x => x.Ordinality == SubgroupInfo.Ordinalities.Secondary)
                .SelectMany(x => x.Files)
                .ToList();

            var taskSettings = (TaskSettingsSendEmail)taskObjects.Task;
            if (taskSettings.DynamicAttachments.Any())
            {
                // On failure, errorMessage is the one TryGetFileList gave, and the returned list
                // holds only the subgroup files.
                if (!new DynamicAttachmentManager(taskSettings.DynamicAttachments, taskObjects).TryGetFileList(out List<string> dynamicFiles, out errorMessage))
                {
                    return false;
                }

                files.AddRange(dynamicFiles);
            }

            return GetFilesReadyToAttach(taskObjects, tempFilesToDelete, ref files, out errorMessage);
        }

        /// <summary>
        /// Copies the files into a new temporary folder under names without special characters;
        /// the caller deletes the copies.
        /// </summary>
        public static List<string> GetWithNormalizedFileNames(List<string> tempFilesToDelete, List<string> files)
        {
            // A GUID in "N" format is 32 hex digits without hyphens, so each call gets a fresh
            // folder.
            string folderPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folderPath);

            var normalizedFiles = new List<string>();
            foreach (string file in files)
            {
                string normalizedFile = Path.Combine(folderPath, GetNormalizedFileName(Path.GetFileName(file)));
                // Overwriting is allowed, so a copy already at that name is replaced.
                File.Copy(file, normalizedFile, true);
                normalizedFiles.Add(normalizedFile);
            }

            return normalizedFiles;
        }

        /// <summary>
        /// Lists the local image files the HTML shows, with a new content id for each.
        /// </summary>
        public static void GetImageContentIDs(string html, out Queue<string> contentIds, out List<string> imageList)
        {
            var document = new HtmlDocument();
            document.LoadHtml(html ?? string.Empty);

            // Only src values that name an existing local file are kept, and Distinct gives an
            // image shown twice a single entry.
            imageList = document.DocumentNode.Descendants("img")
                .Select(x => x.GetAttributeValue("src", null))
                .Where(s => !string.IsNullOrEmpty(s) && File.Exists(s))
                .Distinct()
                .ToList();
            // One new id per image, in list order, so a caller that dequeues while walking
            // imageList pairs them up.
            contentIds = new Queue<string>(imageList.Select(_ => Guid.NewGuid().ToString("N")));
        }

        /// <summary>
        /// After a message was sent, waits as long as the processing options say before the next.
        /// </summary>
        public static void PauseAfterSendingEmail(bool isBackup, bool dialogResultCancel)
        {
            if (!isBackup && dialogResultCancel)
            {
                // The option is in seconds, so it is multiplied by 1000 for Thread.Sleep; backup
                // sends and calls with dialogResultCancel false return at once.
                Thread.Sleep(Options.Instance.Processing.PauseUntilProcessingNextMessage * 1000);
            }
        }

        private static bool GetFilesReadyToAttach(TaskObjects taskObjects, List<string> tempFilesToDelete, ref List<string> files, out string errorMessage)
        {
            errorMessage = string.Empty;

            // Every missing file is listed, and nothing is copied when any file is missing.
            List<string> missingFiles = files.Where(x => !File.Exists(x)).ToList();
            if (missingFiles.Any())
            {
                // The message puts the missing paths one per line, after a blank line.
                errorMessage = "The following attachments could not be found: " + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, missingFiles);
                return false;
            }

            if (((TaskSettingsSendEmail)taskObjects.Task).ReplaceSpecialCharactersInAttachmentNames)
            {
                // The list is replaced through ref, so the caller attaches the copies, which are
                // registered for deletion by the caller.
                files = GetWithNormalizedFileNames(tempFilesToDelete, files);
                tempFilesToDelete.AddRange(files);
            }

            return true;
        }

        private static string GetNormalizedFileName(string fileName)
        {
            var normalizedFileName = new StringBuilder();
            // FormD splits an accented letter into its base letter and a combining mark, and the
            // marks are dropped. Example: "Résumé ü.pdf" becomes "Resume_u.pdf".
            foreach (char c in fileName.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark)
                {
                    continue;
                }

                // Any other character, such as a space or a non-ASCII letter with no
                // decomposition, becomes an underscore.
                normalizedFileName.Append(c < 128 && (char.IsLetterOrDigit(c) || c == '.' || c == '-' || c == '_') ? c : '_');
            }

            return normalizedFileName.ToString();
        }
    }
}
