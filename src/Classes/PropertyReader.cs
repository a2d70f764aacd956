using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace PDFShared.Classes
{
    /// <summary>
    /// Gives the values of a file's ${Property} placeholders (PropertyPlaceHolderHelper).
    /// </summary>
    public class PropertyReader
    {
        public enum FileProperty
        {
            /// <summary>
            /// The current file name without its extension.
            /// </summary>
            FileName,
            /// <summary>
            /// The name of the folder the file is in.
            /// </summary>
            FolderName,
            /// <summary>
            /// ${ParentFolderNameOfLevelN}: the name of the Nth folder above the file, 1 being the
            /// folder the file is in.
            /// </summary>
            ParentFolderNameOfLevel,
            /// <summary>
            /// The date the file is processed, in the format given after a colon, e.g.
            /// ${ProcessedDate:yyyyMMdd}; yyyy-MM-dd without one.
            /// </summary>
            ProcessedDate,
            /// <summary>
            /// The splitting placeholders are filled by SplittingPlaceHolderHelper before these are.
            /// </summary>
            SplittingNumber,
            SplittingNumberWithLeadingZeros,
            SplittingBookmarkTitle
        }

        private readonly PDFInfo pdfInfo;
        private readonly DateTime processedDate;

        public PropertyReader(PDFInfo pdfInfo, DateTime processedDate)
        {
            this.pdfInfo = pdfInfo;
            this.processedDate = processedDate;
        }

        /// <summary>
        /// groups are those of the placeholder's match: Level for ParentFolderNameOfLevel,
        /// FormatSpecification for ProcessedDate.
        /// </summary>
        public string GetPropertyValue(FileProperty property, GroupCollection groups = null)
        {
            switch (property)
            {
                case FileProperty.FileName:
                    return Path.GetFileNameWithoutExtension(pdfInfo.CurrentPath.FileName);

                case FileProperty.FolderName:
                    return GetParentFolderName(1);

                case FileProperty.ParentFolderNameOfLevel:
                    // A level that is not a number is taken as 1.
                    return GetParentFolderName(int.TryParse(groups?["Level"].Value, out int level) ? level : 1);

                case FileProperty.ProcessedDate:
                    string format = groups?["FormatSpecification"].Value;
                    return processedDate.ToString(string.IsNullOrEmpty(format) ? "yyyy-MM-dd" : format);

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Empty when the path has fewer folders than level.
        /// </summary>
        private string GetParentFolderName(int level)
        {
            string[] folderNames = pdfInfo.CurrentPath.FolderPath.Split(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar, '\\' }, StringSplitOptions.RemoveEmptyEntries);

            return level >= 1 && level <= folderNames.Length ? folderNames[folderNames.Length - level] : string.Empty;
        }

        /// <summary>
        /// Removes the characters a file name cannot hold.
        /// </summary>
        public static string GetPropertyWithoutInvalidCharacters(string s)
        {
            return new string(s.Where(c => !Path.GetInvalidFileNameChars().Contains(c)).ToArray());
        }
    }
}
