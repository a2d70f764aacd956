/*
 * Stores the options for matching a file by source folder and file name, and turns the option
 * enums into localized text. Each property wraps a field with no validation, so any combination
 * can be stored, including empty folders or names. The static Get...Description methods map each
 * enum member to a Resources string. For any value outside the enum, such as an integer cast to
 * the enum type, they return an empty string.
 */
namespace PDFShared.Classes
{
    public class DynamicAttachment
    {
        public enum ComparisonOperators
        {
            Contains,
            IsEqualTo,
        }

        public enum ExistenceTypes
        {
            MustExist,
            CanExist,
        }

        public enum MultiMatchHandlings
        {
            ProcessAllMatches,
            ProcessNewestFile,
            ProcessOldestFile,
            ReportError,
        }

        public enum Results
        {
            /// <summary>
            /// No file was found, because the existence type was set to
            /// <see cref="ExistenceTypes.CanExist"/>.
            /// </summary>
            NoFile,

            /// <summary>
            /// A matching file was found. What happens now depends on
            /// <see cref="MultiMatchHandlings">MultiMatchHandling</see>.
            /// </summary>
            MatchingFile,

            /// <summary>
            /// No matching file was found, because the <see cref="ExistenceTypes"/>
            /// was set to 'must exist'.
            /// </summary>
            MissingFile,

            /// <summary>
            /// <see cref="MultiMatchHandlings"/> was set to<see cref="MultiMatchHandlings.ReportError"/>
            /// and more than one match were found.
            /// </summary>
            MultiMatchError,
        }

        public enum SubsequentFileOperations
        {
            MoveFile,
            DeleteFile,
        }

        /// <summary>
        /// Read from Resources when each instance is created, so the default name follows the
        /// resource text in use at construction.
        /// </summary>
        string name = Resources.DynamicAttachmentDefaultName();
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// The string fields start as empty strings rather than null, so they can be used before
        /// being set. The setters still accept null.
        /// </summary>
        string sourceFolder = string.Empty;
        public string SourceFolder
        {
            get { return sourceFolder; }
            set { sourceFolder = value; }
        }

        string filename = string.Empty;
        public string Filename
        {
            get { return filename; }
            set { filename = value; }
        }

        /// <summary>
        /// Defaults to Contains, the enum's first member with value 0.
        /// </summary>
        ComparisonOperators comparisonOperator;
        public ComparisonOperators ComparisonOperator
        {
            get { return comparisonOperator; }
            set { comparisonOperator = value; }
        }

        /// <summary>
        /// Defaults to MustExist, the first member.
        /// </summary>
        ExistenceTypes existenceType;
        public ExistenceTypes ExistenceType
        {
            get { return existenceType; }
            set { existenceType = value; }
        }

        /// <summary>
        /// Starts at 20. The setter accepts any int, including zero or negative values.
        /// </summary>
        int maxWaitingTimeInSeconds = 20;
        public int MaxWaitingTimeInSeconds
        {
            get { return maxWaitingTimeInSeconds; }
            set { maxWaitingTimeInSeconds = value; }
        }

        /// <summary>
        /// Defaults to ProcessAllMatches, the first member.
        /// </summary>
        MultiMatchHandlings multiMatchHandling;
        public MultiMatchHandlings MultiMatchHandling
        {
            get { return multiMatchHandling; }
            set { multiMatchHandling = value; }
        }

        /// <summary>
        /// False by default. The flag is stored apart from subsequentFileOperation, which still
        /// holds MoveFile, its first member, while the flag is off.
        /// </summary>
        bool applySubsequentFileOperation;
        public bool ApplySubsequentFileOperation
        {
            get { return applySubsequentFileOperation; }
            set { applySubsequentFileOperation = value; }
        }

        SubsequentFileOperations subsequentFileOperation;
        public SubsequentFileOperations SubsequentFileOperation
        {
            get { return subsequentFileOperation; }
            set { subsequentFileOperation = value; }
        }

        string destinationFolder = string.Empty;
        public string DestinationFolder
        {
            get { return destinationFolder; }
            set { destinationFolder = value; }
        }

        /// <summary>
        /// For example, IsEqualTo returns Resources.ComparisonOperatorIsEqualTo(), while
        /// (ComparisonOperators)5 falls through to an empty string.
        /// </summary>
        public static string GetComparisonOperatorDescription(ComparisonOperators comparisonOperator)
        {
            switch (comparisonOperator)
            {
                case ComparisonOperators.Contains: return Resources.ComparisonOperatorContains();
                case ComparisonOperators.IsEqualTo: return Resources.ComparisonOperatorIsEqualTo();
                default: return string.Empty;
            }
        }

        public static string GetExistenceTypeDescription(ExistenceTypes existenceType)
        {
            switch (existenceType)
            {
                case ExistenceTypes.MustExist: return Resources.ExistenceTypeMustExist();
                case ExistenceTypes.CanExist: return Resources.ExistenceTypeCanExist();
                default: return string.Empty;
            }
        }

        public static string GetMultiMatchHandlingDescription(MultiMatchHandlings multiMatchHandling)
        {
            switch (multiMatchHandling)
            {
                case MultiMatchHandlings.ProcessAllMatches: return Resources.MultiMatchHandlingProcessAllMatches();
                case MultiMatchHandlings.ProcessNewestFile: return Resources.MultiMatchHandlingProcessNewestFile();
                case MultiMatchHandlings.ProcessOldestFile: return Resources.MultiMatchHandlingProcessOldestFile();
                case MultiMatchHandlings.ReportError: return Resources.MultiMatchHandlingReportError();
                default: return string.Empty;
            }
        }

        /// <summary>
        /// As with the other helpers, an unknown value yields an empty string rather than an
        /// exception.
        /// </summary>
        public static string GetResultDescription(Results result)
        {
            switch (result)
            {
                case Results.NoFile: return Resources.ResultNoFile();
                case Results.MatchingFile: return Resources.ResultMatchingFile();
                case Results.MissingFile: return Resources.ResultMissingFile();
                case Results.MultiMatchError: return Resources.ResultMultiMatchError();
                default: return string.Empty;
            }
        }

    }
}
