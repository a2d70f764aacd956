/*
 * Collects the distinct directories that receive split output and later runs the configured
 * program once for each of them. AddPath keeps a directory as it is and reduces any other path to
 * its parent. SubsequentlyRunExecutionManager walks the collected directories in sorted order and
 * passes each one as a folder destination to ExecuteRunProgram. It records each resulting task on
 * the processed item of the profile.
 */
using PDFShared.Classes._Service;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace PDFShared.Classes
{
    public class ExecutionManagerForSplitting
    {
        Profile _Profile = null;
        ExecutionManager _ExecutionManager = null;

        HashSet<string> _PathsCollected = new HashSet<string>();

        public ExecutionManagerForSplitting(Profile profile, ExecutionManager executionManager)
        {
            _Profile = profile;
            _ExecutionManager = executionManager;
        }

        public void AddPath(string path)
        {
            // Any path that is not an existing directory is treated as a file and reduced to its
            // parent, and the HashSet drops repeats. For example, two files in C:\out give a
            // single entry.
            if (Directory.Exists(path))
            {
                _PathsCollected.Add(path);
            }
            else
            {
                _PathsCollected.Add(Path.GetDirectoryName(path));
            }
        }

        public void SubsequentlyRunExecutionManager(ProcessData processData, TaskObjects taskObjects)
        {
            // Skipped when RunOnlyOnce is set, so then no per-directory run happens here.
            if (_ExecutionManager.RunOnlyOnce) return;

            foreach (var path in _PathsCollected.OrderBy((_) => _))
            {
                var taskDataFp = new TaskDataFurtherProcess() { Destination = path, DestinationIsFile = false };
                _ExecutionManager.ExecuteRunProgram(taskDataFp, taskObjects.ExtractionResults, processData.PDFInfo, processData.ProcessedDate);
                processData.GetExistingOrNewProcessedItem(_Profile).AddTaskData(taskDataFp);
            }
        }
    }
}
