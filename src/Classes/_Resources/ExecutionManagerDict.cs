/*
 * Fixed English texts for choosing which part of a file path is used (file name, parent folder or
 * full path) and whether a program runs for each partial document or once per process, plus the
 * Profile and Program labels.
 */
namespace PDFShared.Classes._Resources
{
    /// <summary>
    /// Texts of the program-run settings.
    /// </summary>
    public static class ExecutionManagerDict
    {
        public const string PFilenameOnly = "File name only";
        public const string PParentDirectoryAlone = "Parent folder only";
        public const string PPathIncludingFilename = "Path including file name";
        public const string POptionRunForEachPartialDocumentWithParentDirectory = "Run for each partial document, with its parent folder";
        public const string POptionRunOnlyOnceForWholeProcess = "Run only once for the whole process";
        public const string PProfile = "Profile";
        public const string PProgram = "Program";
    }
}
