/*
 * Builds output file paths for a task from a base folder, a subfolder template and a filename
 * template, expanding placeholders from a StorageManagerConfig. GetSubfolders and GetFilename
 * resolve the templates through GetWithDynamicFolnamesReplaced, and GetStoragePathCombined or
 * DoGetTestPath join them with the base folder. When Subfolders holds all three pattern tokens,
 * GetStorageManagers turns one instance into one instance per distinct regex match, and
 * GetTestPath previews the first of those. The static helpers derive another name when a target
 * file already exists, either by numbering or by adding a processed-date stamp.
 */
using PDFShared.Classes._Data;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;

namespace PDFShared.Classes
{
    public class StorageManager
    {
        //
        // Constructor
        //

        public StorageManager()
        {
        }
        
        //
        // Public Objects
        //

        public enum FileExistsOption
        {
            /// <summary>
            /// Members carry explicit numbers, so each keeps its value if the members are
            /// reordered.
            /// </summary>
            Overwrite = 0,
            AddNumbering = 1,
            Cancel = 2,
            /// <summary>
            /// GetFilenameWithDateProcessed uses a date-only stamp for this member and a
            /// date-and-time stamp for any other value, including AddTimeProcessed.
            /// </summary>
            AddDateProcessed = 3,
            AddTimeProcessed = 4,
        }

        //
        // Properties
        //

        FileExistsOption _existsOption = FileExistsOption.AddNumbering;
        public FileExistsOption ExistsOption { get { return _existsOption; } set { _existsOption = value; } }
        
        string _fixedPath;
        /// <summary>
        /// Null is stored as empty, and the value is trimmed on both set and get, so readers never
        /// see null or surrounding whitespace. A blank FixedPath makes path building fall back to
        /// the current PDF's folder.
        /// </summary>
        public string FixedPath { get { return (_fixedPath ?? string.Empty).Trim(); } set { _fixedPath = (value ?? string.Empty).Trim(); } }
        
        string _subfolders;
        /// <summary>
        /// Same null-to-empty and trimming rule; the text may hold the three pattern tokens that
        /// GetStorageManagers expands.
        /// </summary>
        public string Subfolders { get { return (_subfolders ?? string.Empty).Trim(); } set { _subfolders = (value ?? string.Empty).Trim(); } }

        string _filename;
        /// <summary>
        /// A blank Filename makes GetFilename fall back to the attachment name or to the PDF's own
        /// file name.
        /// </summary>
        public string Filename { get { return (_filename ?? string.Empty).Trim(); } set { _filename = (value ?? string.Empty).Trim(); } }

        TaskSettings.Types _taskType;
        /// <summary>
        /// Decides where GetFilename takes the extension and default name from, and whether
        /// GetOrphanedPlaceHolders checks Subfolders.
        /// </summary>
        public TaskSettings.Types TaskType { get { return _taskType; } set { _taskType = value; } }

        /// <summary>
        /// Starts at 1 and is left out of Newtonsoft.Json serialization. GetStorageManagers gives
        /// each generated item its parent's value plus one and formats it into MULTIPLE_FLAG.
        /// </summary>
        int _generationIndex = 1;
        [JsonIgnore]
        public int GenerationIndex { get { return _generationIndex; } set { _generationIndex = value; } }

        //
        // Public functions
        //

        public string GetTestPath(StorageManagerConfig config)
        {
            string subfolder = this.Subfolders;
            string fileName = this.Filename;
            // The base folder is FixedPath when set, otherwise the folder of the PDF currently
            // being processed.
            string folderPath = (!string.IsNullOrWhiteSpace(this.FixedPath) ? this.FixedPath : config.PDFInfo.CurrentPath.FolderPath);

            // Expansion runs on the object returned by Serializer.GetObjectCopy rather than on
            // this instance. An empty list means expansion was abandoned or the regex matched
            // nothing.
            List<StorageManager> multiples = PDFShared.Classes.Serializer.GetObjectCopy(this).GetStorageManagers(config);
            if (!multiples.Any())
            {
                // Falls back to this instance's own subfolder and filename templates.
                return DoGetTestPath(config, folderPath, subfolder, fileName);
            }
            else
            {
                subfolder = multiples.First().Subfolders;
                fileName = multiples.First().Filename;

                // When expansion produced several items, only the first path is built, and an
                // indent, a line break and an ellipsis are appended to mark that more exist.
                string multiplesPath = multiples.Count > 1 ? PDFShared.TextConstants.Indent() + Environment.NewLine + "..." : string.Empty;

                return multiples.First().DoGetTestPath(config, folderPath, subfolder, fileName) + multiplesPath;
            }
        }

        /// <summary>
        /// Returns an empty string when fixedPath is blank. On failure it logs the exception and
        /// returns INVALID text followed by the message, instead of throwing.
        /// </summary>
        public string DoGetTestPath(StorageManagerConfig config, string fixedPath, string subFolders, string fileName)
        {
            string filePath = string.Empty;

            subFolders = GetSubfolders(subFolders, config);
            fileName = GetFilename(fileName, config);

            if (!string.IsNullOrWhiteSpace(fixedPath))
            {
                try
                {
                    if (fixedPath.StartsWith(@"\\") && !fixedPath.EndsWith(@"\\"))
                    {
                        fixedPath += @"\\";
                    }

                    // A value starting with a letter and not ending in a backslash gets one. A
                    // lone 'C' becomes 'C:\', 'C:' becomes 'C:\', and 'C:\Out' becomes 'C:\Out\'.
                    if (char.IsLetter(fixedPath[0]) && !fixedPath.EndsWith(@"\"))
                    {
                        if (fixedPath.Length == 1)
                        {
                            fixedPath += @":\";
                        }
                        else
                        {
                            fixedPath += @"\";
                        }
                    }

                    // An empty subfolder adds no segment, so 'C:\Out\' with '' and 'a.pdf' gives
                    // 'C:\Out\a.pdf'.
                    filePath = Path.Combine(fixedPath, subFolders, fileName);
                    filePath = filePath.Replace(@"\\", @"\");
                    filePath = filePath.Replace(@"\", @"\".ToString());
                }
                catch (Exception ex)
                {
                    // The error is logged and turned into returned text, so the caller gets no
                    // exception from this block.
                    ErrorLog.Instance.Add(new ErrorLogItem(ex));
                    filePath = PDFShared.TextConstants.INVALID + Environment.NewLine + @"\" +
                        Environment.NewLine + (ex.InnerException ?? ex).Message;
                }
            }

            return filePath;
        }

        /// <summary>
        /// Collects the placeholders that DataPlaceHolderHelper reports as orphaned against the
        /// given rules, after first updating them. Filename is always checked, and Subfolders is
        /// checked unless the task is Rename. Results from both parts are appended without removing
        /// duplicates.
        /// </summary>
        public List<string> GetOrphanedPlaceHolders(DataExtractionRules dataExtractionRules)
        {
            List<string> items = new List<string>();

            if (TaskType != TaskSettings.Types.Rename && !string.IsNullOrWhiteSpace(Subfolders))
            {
                List<string> list = DataPlaceHolderHelper.GetOrphanedPlaceHolders(DataPlaceHolderHelper.GetWithPlaceHoldersUpdated(Subfolders, dataExtractionRules.Items), dataExtractionRules.Items);
                if(list != null)
                {
                    items.AddRange(list);
                }
            }

            if(!string.IsNullOrWhiteSpace(Filename))
            {
                List<string> list = DataPlaceHolderHelper.GetOrphanedPlaceHolders(DataPlaceHolderHelper.GetWithPlaceHoldersUpdated(Filename, dataExtractionRules.Items), dataExtractionRules.Items);
                if (list != null)
                {
                    items.AddRange(list);
                }
            }

            return items;
        }

        /// <summary>
        /// Resolves the filename template, or a default name when it is blank, cleans it, and
        /// appends the task's extension unless the name already ends with it (compared
        /// case-insensitively).
        /// </summary>
        string GetFilename(string fileName, StorageManagerConfig config)
        {
            string filename = string.Empty;
            // The extension source depends on the task: the attachment's own extension, the
            // extension for the chosen extract format, or the current PDF's extension.
            string extension = TaskType == TaskSettings.Types.SaveAttachments ? Path.GetExtension(config.AttachmentName) :
                TaskType == TaskSettings.Types.SaveExtract ? ExtractManager.GetFileExtension(config.ExtractFileFormat) :
                config.PDFInfo.CurrentPath.GetExtension();

            // Trailing dots are dropped, but a leading dot, as in '.pdf' from Path.GetExtension,
            // is kept.
            extension = extension.Trim().TrimEnd('.');
                
            if (!string.IsNullOrWhiteSpace(fileName))
            {
                filename = GetWithDynamicFolnamesReplaced(fileName.Trim(), config);
            }
            else
            {
                if (TaskType == TaskSettings.Types.SaveAttachments)
                {
                    // Attachments default to the attachment name without its extension; the
                    // extension is added back below.
                    filename = Path.GetFileNameWithoutExtension(config.AttachmentName);
                }
                else
                {
                    // Other tasks default to the current PDF's FileName property, read by a
                    // PropertyReader given DateTime.Now.
                    filename = new PDFShared.Classes.PropertyReader(config.PDFInfo, DateTime.Now).GetPropertyValue(PDFShared.Classes.PropertyReader.FileProperty.FileName);
                }
            }

            // Trimming spaces and dots from both ends keeps a name ending in a dot from turning
            // into something like 'Report..pdf' when the extension starts with a dot.
            filename = PDFShared.Classes.PropertyReader.GetPropertyWithoutInvalidCharacters(filename).Trim(' ', '.');

            // 'Report' with '.pdf' gives 'Report.pdf', while 'Report.PDF' is kept as is. An empty
            // extension always counts as matched, so nothing is appended.
            if (!filename.ToLower().EndsWith(extension.ToLower()))
            {
                filename += extension;
            }

            return filename;
        }

        /// <summary>
        /// Expands placeholders in four passes: extracted data values, then split batch index and
        /// bookmark title, then PDF properties with the processed date, then environment variables.
        /// Each pass works on the previous pass's output, so text produced early is still seen by
        /// later passes, but not the reverse.
        /// </summary>
        string GetWithDynamicFolnamesReplaced(string subfolderOrFilename, StorageManagerConfig config)
        {
            string filename = string.Empty;

            filename = DataPlaceHolderHelper.GetWithPlaceHoldersReplaced(subfolderOrFilename, config.DataExtractionResults);      
            filename = SplittingPlaceHolderHelper.GetWithPlaceHoldersReplaced(filename, config.SplitBatchIndex, config.SplitBookmarkTitle);
            filename = PropertyPlaceHolderHelper.GetWithPlaceHoldersReplaced(filename, config.PDFInfo, config.ProcessedDate);
            filename = EnvironmentVariablesHelper.GetWithPlaceHoldersReplaced(filename);

            return filename;
        }
            
        /// <summary>
        /// Builds the final path from the resolved subfolders and filename under FixedPath or the
        /// current PDF folder. Unlike DoGetTestPath, it does no drive or separator fix-up and
        /// throws on failure.
        /// </summary>
        public string GetStoragePathCombined(StorageManagerConfig config)
        {
            string subFolders = this.GetSubfolders(this.Subfolders, config);
            string fileName = GetFilename(this.Filename, config);
            string fixedPath = (!string.IsNullOrWhiteSpace(this.FixedPath) ? this.FixedPath : config.PDFInfo.CurrentPath.FolderPath);

            try
            {
                return Path.Combine(fixedPath, subFolders, fileName);
            }
            catch (Exception ex)
            {
                string para = $"This error commonly occurs if one or more of the following are invalid:{TextConstants.LINE_BREAK}";
                para += $"{fixedPath}{TextConstants.LINE_BREAK}";
                if(!string.IsNullOrEmpty(subFolders))
                {
                    para += $"{subFolders}{TextConstants.LINE_BREAK}";
                }
                para += $"{fileName}{TextConstants.LINE_BREAK}";
                // The rethrown plain Exception carries the inner or outer message, a double line
                // break and the parts that were combined. The subfolder line is left out when it
                // is empty, and the original exception type is not kept.
                throw new Exception((ex.InnerException ?? ex).Message + $"{TextConstants.DOUBLE_LINE_BREAK}{para}");
            }
        }


        /// <summary>
        /// Blank input yields an empty string, which Path.Combine skips as a segment.
        /// </summary>
        public string GetSubfolders(string subFolders, StorageManagerConfig config)
        {
            string match = string.Empty;

            if (!string.IsNullOrWhiteSpace(subFolders))
            {
                match = GetWithDynamicFolnamesReplaced(subFolders.Trim(), config);
                // Removing leading and trailing slashes, spaces and dots stops a leading separator
                // from making Path.Combine treat the subfolder as rooted and drop the base folder.
                // For example, '\Invoices\' becomes 'Invoices'.
                match = match.Trim('\\', '/', ' ', '.');
            }

            return match;
        }

        /// <summary>
        /// Tries the suffixes _1, _2 and so on before the extension until File.Exists reports no
        /// such file; the input name itself is never tested.
        /// </summary>
        public static string GetFilenameWithNumber(string fileName)
        {
            int i = 0;
            string testPath;

            bool hasExtension = Path.GetExtension(fileName) != string.Empty;
            string ext = Path.GetExtension(fileName);
            string filePlusPath = Path.GetFileNameWithoutExtension(fileName);
            string path = Path.GetDirectoryName(fileName);

            do
            {
                i++;

                if (hasExtension)
                {
                    // 'C:\Out\a.pdf' yields 'C:\Out\a_1.pdf', or 'C:\Out\a_2.pdf' if that one
                    // exists.
                    testPath = Path.Combine(path, filePlusPath + "_" + i.ToString() + ext);
                }
                else
                {
                    testPath = Path.Combine(path, fileName + "_" + i.ToString());
                }
            }
            while (File.Exists(testPath));

            return testPath;
        }

        /// <summary>
        /// Inserts a stamp of processedDate before the extension: date only for AddDateProcessed,
        /// date plus time for any other option. If that name is taken, numbering follows the stamp,
        /// so 'a.pdf' can become 'a_STAMP_1.pdf'.
        /// </summary>
        public static string GetFilenameWithDateProcessed(string fileName, FileExistsOption fileExistsOption, DateTime processedDate)
        {
            string dateProcessed = processedDate.ToString(fileExistsOption == FileExistsOption.AddDateProcessed ? "yyyy.MM.dd" : "yyyy.MM.dd.hh.mm.ss");
            bool hasExtension = Path.GetExtension(fileName) != string.Empty;
            string ext = Path.GetExtension(fileName);
            string filePlusPath = Path.GetFileNameWithoutExtension(fileName);
            string path = Path.GetDirectoryName(fileName);

            string testPath = hasExtension ? Path.Combine(path, filePlusPath + "_" + dateProcessed + ext) : Path.Combine(path, fileName + "_" + dateProcessed);
            if (!File.Exists(testPath))
            {
                return testPath;
            }
            else
            {
                return GetFilenameWithNumber(testPath);
            }
        }

        /// <summary>
        /// Returns this instance alone when Subfolders lacks any of the three tokens. Otherwise it
        /// expands markup blocks breadth-first, one block per generation, and returns the last
        /// generation. The list is empty when a block's input resolves empty, the regex throws, or
        /// nothing matches.
        /// </summary>
        public List<StorageManager> GetStorageManagers(StorageManagerConfig config)
        {
            List<StorageManager> results = new List<StorageManager>();
            if (!StorageManager.HasRegexMarkupLanguageTokens(this.Subfolders))
            {
                results.Add(this);
            }
            else
            {
                StorageManager item = PDFShared.Classes.Serializer.GetObjectCopy(this);

                Queue<StorageManager> queue = new Queue<StorageManager>(new StorageManager[] { item });
                while (queue.Any())
                {
                    // The loop stops as soon as the head item no longer carries markup. That item
                    // stays queued, so the queue then holds the finished generation.
                    StorageManager sMan = queue.Peek();
            
                    if(sMan == null || !HasRegexMarkupLanguageTokens(sMan.Subfolders))
                    {
                        break;
                    }
                    else
                    {
                        sMan = queue.Dequeue(); 
                    }

                    // Positions come from the first occurrence of each token, so each generation
                    // expands only the first markup block. Tokens out of order give a negative
                    // length, and Substring then throws outside the try below.
                    int hiddenPatternToken1Start = sMan.Subfolders.IndexOf(TextConstants.PATTERN_TOKEN_1);
                    int hiddenPatternToken2Start = sMan.Subfolders.IndexOf(TextConstants.PATTERN_TOKEN_2);
                    int hiddenPatternToken3Start = sMan.Subfolders.IndexOf(TextConstants.PATTERN_TOKEN_3);
                    int hiddenPatternToken1End = sMan.Subfolders.IndexOf(TextConstants.PATTERN_TOKEN_1) + TextConstants.PATTERN_TOKEN_1.Length;
                    int hiddenPatternToken2End = sMan.Subfolders.IndexOf(TextConstants.PATTERN_TOKEN_2) + TextConstants.PATTERN_TOKEN_2.Length;
                    int hiddenPatternToken3End = sMan.Subfolders.IndexOf(TextConstants.PATTERN_TOKEN_3) + TextConstants.PATTERN_TOKEN_3.Length;

                    // pattern1 is the text between tokens 1 and 2, resolved into the regex input.
                    // pattern2 is the regex between tokens 2 and 3. pattern3 is the whole block
                    // with its tokens, and it is cut out of each copy.
                    string pattern1 = sMan.Subfolders.Substring(hiddenPatternToken1End, (hiddenPatternToken2Start - hiddenPatternToken1End));
                    string pattern2 = sMan.Subfolders.Substring(hiddenPatternToken2End, (hiddenPatternToken3Start - hiddenPatternToken2End));
                    string pattern3 = sMan.Subfolders.Substring(hiddenPatternToken1Start, (hiddenPatternToken3End - hiddenPatternToken1Start));

                    string input = GetWithDynamicFolnamesReplaced(pattern1.Trim(), config);
                    // An empty resolved input abandons the whole expansion with an empty list,
                    // discarding any items already queued.
                    if(string.IsNullOrEmpty(input))
                    {
                        results.Clear();
                        return results;
                    }

                    try
                    {
                        MatchCollection matches = new Regex(pattern2).Matches(input);

                        // Repeated match texts within one regex run produce only one copy.
                        HashSet<string> hashSet = new HashSet<string>();
                        foreach (Match match in matches)
                        {
                            if (!hashSet.Contains(match.Value))
                            {
                                item = PDFShared.Classes.Serializer.GetObjectCopy(sMan);

                                // With no capture groups, the whole match fills flag 1; with
                                // groups, group 0 is skipped and group n fills flag n. For
                                // example, '\d+' puts the whole match in flag 1, while
                                // '(\d+)-(\w+)' puts its two groups in flags 1 and 2.
                                bool excludeFirstGroup = match.Groups.Count != 1;
                                int startOfReplaceMultipile = match.Groups.Count == 1 ? 1 : 0;

                                for (int g = excludeFirstGroup ? 1 : 0; g < match.Groups.Count; g++)
                                {
                                    string value = match.Groups[g].Value.Trim();

                                    // MULTIPLE_FLAG also includes the parent's GenerationIndex, so
                                    // only flags formatted with this generation's index are
                                    // replaced. OUTPUT_FLAG includes only the group number and is
                                    // replaced in every generation.
                                    string replaceFlag = string.Format(TextConstants.MULTIPLE_FLAG, sMan.GenerationIndex, g + startOfReplaceMultipile);
                                    item.Subfolders = item.Subfolders.Replace(replaceFlag, value);

                                    replaceFlag = string.Format(TextConstants.OUTPUT_FLAG, g + startOfReplaceMultipile);
                                    item.Subfolders = item.Subfolders.Replace(replaceFlag, value);
                                }

                                item.Subfolders = item.Subfolders.Replace(pattern3, string.Empty);

                                //Advance this counter so that each replacement is uniquely enumerated
                                item.GenerationIndex = sMan.GenerationIndex + 1;

                                queue.Enqueue(item);
                                hashSet.Add(match.Value);
                            }
                        }
                    }
                    catch
                    {
                        // Any exception from the regex, such as an invalid pattern, abandons the
                        // expansion with an empty list.
                        results.Clear();
                        return results;
                    }
                }
                // Reached when the head item has no markup or the queue has emptied; the remaining
                // items become the result.
                results = queue.ToList();
            }

            return results;
        }

        /// <summary>
        /// True only when all three tokens occur somewhere, in any order. Callers here pass
        /// Subfolders, which is never null.
        /// </summary>
        internal static bool HasRegexMarkupLanguageTokens(string subfolders)
        {
            return subfolders.Contains(TextConstants.PATTERN_TOKEN_1) && subfolders.Contains(TextConstants.PATTERN_TOKEN_2) && subfolders.Contains(TextConstants.PATTERN_TOKEN_3);
        }
    }
}
