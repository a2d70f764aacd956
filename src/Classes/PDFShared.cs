namespace PDFShared.Classes
{
    /// <summary>
    /// Base contract for any task result: how the task ended and, on failure, why.
    /// </summary>
    public interface IGetTaskProcessStatus
    {
        TaskData.TaskProcessStatus ProcessStatus { get; set; }
        string ErrorMessage { get; set; }
    }

    /// <summary>
    /// Marks the settings of one task of a profile.
    /// </summary>
    public interface ITaskSettings
    {
    }

    /// <summary>
    /// Base contract for any task result that is written to a destination path.
    /// </summary>
    public interface IGetTaskDestination : IGetTaskProcessStatus
    {
        string Destination { get; set; }
    }

    /// <summary>
    /// BatchIndex and BookmarkTitle identify one split batch; Content holds its PDF bytes.
    /// </summary>
    public interface IGetSplittingData : IGetTaskDestination
    {
        int BatchIndex { get; set; }
        string BookmarkTitle { get; set; }
        byte[] Content { get; set; }
    }

    /// <summary>
    /// One attachment pulled out of an email, with its raw bytes.
    /// </summary>
    public interface IGetAttachmentData : IGetTaskDestination
    {
        string AttachmentName { get; set; }
        byte[] Content { get; set; }
    }

    public interface IGetExtractManager : IGetTaskDestination
    {
        ExtractManager ExtractManager { get; set; }
    }

    public interface IActiveStatus
    {
        bool Active { get; set; }
    }

    public interface IExecutionManager
    {
        ExecutionManager ExecutionManager { get; set; }
    }

    public interface IStorageManager
    {
        StorageManager StorageManager { get; set; }
    }

    public interface IDateManager
    {
        DateManager DateManager { get; set; }
    }
}
