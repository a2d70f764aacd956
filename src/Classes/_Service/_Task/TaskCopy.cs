namespace PDFShared.Classes._Service._Task {
    /// <summary>
    /// Copy jobs; all behaviour comes from the base class.
    /// </summary>
    class TaskCopy : Task {
        public TaskCopy(Classes._Service.ProcessData processData) : base(processData, TaskSettings.Types.Copy) { }
    }
}
