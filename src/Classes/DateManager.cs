namespace PDFShared.Classes
{
    /// <summary>
    /// Says which dates a file written by a task gets. FileHelper applies it when it copies, moves,
    /// renames or writes a file, or sets its dates.
    /// </summary>
    public class DateManager
    {
        public enum DateSources
        {
            /// <summary>
            /// The date the file operation itself leaves on the file.
            /// </summary>
            Unchanged,
            /// <summary>
            /// The date of the source file.
            /// </summary>
            Original,
            /// <summary>
            /// The date the file was processed.
            /// </summary>
            Processed
        }

        public DateSources CreationDateSource { get; set; }

        public DateSources ModificationDateSource { get; set; }

        public DateManager()
        {
        }
    }
}
