/*
 * Holds the settings for moving files afterwards: whether files that caused errors, or files that
 * failed the filter criteria, are moved, and the folder for each. GetIsAnyActive reports whether
 * either move is switched on.
 */
namespace PDFShared.Classes
{
    public class SubsequentOperations
    {
        //
        // Variables
        //

        bool _moveFilesCausingAnyErrors = false;
        public bool MoveFilesCausingAnyErrors { get { return _moveFilesCausingAnyErrors; } set { _moveFilesCausingAnyErrors = value; } }

        /// <summary>
        /// Paths default to empty rather than null and are kept even while their move flag is
        /// false; GetIsAnyActive looks only at the two flags.
        /// </summary>
        string _pathForFilesCausingAnyErrors = string.Empty;
        public string PathForFilesCausingAnyErrors { get { return _pathForFilesCausingAnyErrors; } set { _pathForFilesCausingAnyErrors = value; } }

        bool _moveFilesNotMatchingFilterCriteria = false;
        public bool MoveFilesNotMatchingFilterCriteria { get { return _moveFilesNotMatchingFilterCriteria; } set { _moveFilesNotMatchingFilterCriteria = value; } }

        string _pathForFilesNotMatchingFilterCriteria = string.Empty;
        public string PathForFilesNotMatchingFilterCriteria { get { return _pathForFilesNotMatchingFilterCriteria; } set { _pathForFilesNotMatchingFilterCriteria = value; } }

        //
        // Constructor
        //

        public SubsequentOperations() { }

        //
        // Functions
        //

        public bool GetIsAnyActive() { return (MoveFilesCausingAnyErrors || MoveFilesNotMatchingFilterCriteria); }
    }
}
