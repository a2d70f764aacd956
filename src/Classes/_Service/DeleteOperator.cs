/*
 * Deletes the processed file as the task's delete settings say, either to the recycle bin or
 * permanently, and records the delete type and outcome in the task data. A failed delete is logged
 * and returns false with the error in the task data. After a successful delete, the emptied parent
 * folder can be removed too.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.VisualBasic.FileIO;

namespace PDFShared.Classes._Service
{
    /// <summary>
    /// Deletes the processed file, to the recycle bin or permanently as the delete settings say.
    /// </summary>
    public static class DeleteOperator
    {
        public static bool PerformTask(TaskObjects taskObjects, TaskDataDelete taskData)
        {
            DeleteSettings deleteSettings = ((TaskSettingsDelete)taskObjects.Task).DeleteSettings;
            // Read before the delete so the folder can still be checked once the file is gone.
            string folderPath = taskObjects.PDFInfo.CurrentPath.FolderPath;

            taskData.DeleteType = deleteSettings.DeleteType;

            try
            {
                if (deleteSettings.DeleteType == DeleteSettings.DeleteTypes.SendToRecycleBin)
                {
                    // The Visual Basic file system call is what sends a file to the recycle bin;
                    // with OnlyErrorDialogs it shows a dialog only when something goes wrong.
                    FileSystem.DeleteFile(taskObjects.PDFInfo.CurrentPath.GetFullPath(), UIOption.OnlyErrorDialogs, RecycleOption.SendToRecycleBin);
                }
                else
                {
                    File.Delete(taskObjects.PDFInfo.CurrentPath.GetFullPath());
                }

                taskData.ProcessStatus = TaskData.TaskProcessStatus.Success;
            }
            catch (Exception ex)
            {
                ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                // An inner exception's message is preferred, since it usually names the actual
                // cause.
                taskData.ErrorMessage = (ex.InnerException ?? ex).Message;

                // Returning here means the folder step runs only after the file is really gone.
                return false;
            }

            // As with a move, failing to remove the emptied folder is logged and does not fail
            // the task.
            if (deleteSettings.DeleteParentDirectoryIfEmpty && !Directory.EnumerateFileSystemEntries(folderPath).Any())
            {
                try
                {
                    Directory.Delete(folderPath);
                }
                catch (Exception ex)
                {
                    ErrorLog.Instance.Add(new ErrorLogItem(ex, string.Empty));
                }
            }

            // True even when removing the folder failed, because only the file delete decides the
            // result.
            return true;
        }
    }
}
