/*
 * Holds the settings for starting an external program after a document is processed, and starts
 * that program. ExecuteRunProgram builds the argument string from ProgramParameter by filling in
 * the path placeholders for the task destination, then extracted data, PDF properties and
 * environment variables. It starts the process without waiting for it and records success or error
 * on the task data. TryExecuteSubsequentlyRunProgram starts the program with the directory and
 * filename placeholders blanked and returns a readable error message instead. The two static
 * description methods map the enum values to localized texts.
 */
using PDFShared.Classes._Data;
using PDFShared.Classes._Resources;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace PDFShared.Classes
{
    public class ExecutionManager
    {
        public enum ProgramParamProperty
        {
            Filename,
            ParentDirectory,
            PathIncludingFilename
        }

        public enum SplittingOptions
        {
            TargetEachNewPartialDocument,
            TargetParentFoldersAfterCompletion,
        }

        /// <summary>
        /// These literal tokens are searched for in ProgramParameter and replaced with the
        /// corresponding part of the destination path.
        /// </summary>
        public const string cPlaceholderFullPath = @"<PathIncludingFilename>";
        public const string cPlaceholderParentDirectory = @"<ParentDirectory>";
        public const string cPlaceholderFilename = @"<Filename>";

        private bool _RunHidden = true;
        private string _ProgramFullPath = string.Empty;
        private string _ProgramParameter = string.Empty;
        private bool _RunProgram = false;
        private bool _RunOnlyOnce = false;
        private SplittingOptions _SplittingOption;

        public ExecutionManager()
        {
        }

        public bool RunProgram {
            get => _RunProgram; 
            set => _RunProgram = value; 
        }
        public bool RunOnlyOnce {
            get => _RunOnlyOnce; 
            set => _RunOnlyOnce = value; 
        }
        public bool RunHidden { 
            get => _RunHidden;
            set => _RunHidden = value;
        }
        public string ProgramFullPath { 
            get => _ProgramFullPath;
            set => _ProgramFullPath = value;
        }
        public string ProgramParameter {
            get => _ProgramParameter;
            set => _ProgramParameter = value;
        }
        public SplittingOptions SplittingOption {
            get => _SplittingOption;
            set => _SplittingOption = value;
        }

        public static string GetDescription(ProgramParamProperty programParamProperty)
        {
            switch (programParamProperty)
            {
                case ProgramParamProperty.Filename:
                    return ExecutionManagerDict.PFilenameOnly;
                case ProgramParamProperty.ParentDirectory:
                    return ExecutionManagerDict.PParentDirectoryAlone;
                case ProgramParamProperty.PathIncludingFilename:
                    return ExecutionManagerDict.PPathIncludingFilename;
                default:
                    return string.Empty;
            }
        }

        public void ExecuteRunProgram(IGetTaskDestination taskData, List<DataExtractionResult> extractionResults, PDFInfo pdfInfo, DateTime processedDate)
        {
            if (RunProgram)
            {
                try
                {
                    var fatp = (taskData as TaskDataFurtherProcess);

                    // A file destination gives its directory. Any other destination, including a
                    // null cast result, is taken as the directory itself.
                    string destination = fatp != null && fatp.DestinationIsFile ? Path.GetDirectoryName(taskData.Destination) : taskData.Destination;

                    // Appends a separator that matches the path style. For example, "C:\out"
                    // becomes "C:\out\" and "/srv/out" becomes "/srv/out/".
                    destination = destination.Contains("\\") ? destination + @"\" : destination + @"/";
                    // When the destination is a folder, this yields its last segment; for example,
                    // "C:\out" gives "out".
                    string filename = Path.GetFileName(taskData.Destination);

                    string pathForParameter = taskData.Destination;
                    // Any double quote in the parameter counts as quoting supplied by the user, so
                    // the inserted values are not quoted again.
                    bool isParamProvided = ProgramParameter.Contains("\"");

                    if (!isParamProvided)
                    {
                        // Quoting keeps paths that contain spaces together as one argument; for
                        // example, C:\My Docs\a.pdf becomes "C:\My Docs\a.pdf".
                        pathForParameter = "\"" + pathForParameter + "\"";

                        destination = string.Format("\"{0}\"", destination);
                        filename = string.Format("\"{0}\"", filename);
                    }

                    // The path placeholders are replaced first, followed by extracted data, PDF
                    // properties and environment variables, each in turn working on the output of
                    // the step before.
                    var arguments = ProgramParameter.Replace(cPlaceholderFullPath, pathForParameter).Replace(cPlaceholderParentDirectory, destination).Replace(cPlaceholderFilename, filename);
                    arguments = DataPlaceHolderHelper.GetWithPlaceHoldersReplaced(arguments, extractionResults);
                    arguments = PropertyPlaceHolderHelper.GetWithPlaceHoldersReplaced(arguments, pdfInfo, processedDate);
                    arguments = EnvironmentVariablesHelper.GetWithPlaceHoldersReplaced(arguments);

                    // Trimming applies only to the automatically quoted form, so a user-quoted
                    // parameter is passed on exactly as it was built.
                    if (!isParamProvided) arguments = arguments.Trim();

                    var startInfo = new ProcessStartInfo()
                    {
                        UseShellExecute = false,
                        RedirectStandardError = true,
                        RedirectStandardInput = true,
                        RedirectStandardOutput = true,
                        WindowStyle = RunHidden ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal,
                        CreateNoWindow = RunHidden,

                        Arguments = arguments,
                        FileName = ProgramFullPath
                    };
                    // Disposing the Process object neither waits for the program nor ends it.
                    // Success below therefore means only that the program was started.
                    using (var process = new Process())
                    {
                        process.StartInfo = startInfo;
                        process.Start();
                    }

                    taskData.ProcessStatus = TaskData.TaskProcessStatus.Success;
                }
                catch (Exception exc)
                {
                    taskData.ProcessStatus = TaskData.TaskProcessStatus.Error;
                    taskData.ErrorMessage = (exc.InnerException ?? exc).Message;
                    ErrorLog.Instance.Add(new ErrorLogItem(exc, string.Empty));
                }
            }
        }

        public static bool TryExecuteSubsequentlyRunProgram(string profileName, ExecutionManager executionManager, out string errorMessage)
        {
            errorMessage = string.Empty;

            // When no program is set to run or the path is blank, nothing starts, the error
            // message stays empty and the method returns true.
            if (executionManager.RunProgram && !string.IsNullOrWhiteSpace(executionManager.ProgramFullPath))
            {
                try
                {
                    var arguments = executionManager.ProgramParameter;

                    // Only the directory and filename placeholders are blanked here;
                    // <PathIncludingFilename> is left as it is.
                    arguments = arguments.Replace(cPlaceholderParentDirectory, string.Empty).Replace(cPlaceholderFilename, string.Empty);

                    var startInfo = new ProcessStartInfo()
                    {
                        FileName = executionManager.ProgramFullPath,
                        Arguments = arguments,
                        WindowStyle = executionManager.RunHidden ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal,
                        CreateNoWindow = executionManager.RunHidden,
                    };
                    using (var process = new Process())
                    {
                        process.StartInfo = startInfo;
                        process.Start();
                    }
                }
                catch (Exception exc)
                {
                    ErrorLog.Instance.Add(new ErrorLogItem(exc, string.Empty));
                    // The message lists the program's file name, the profile name and the
                    // innermost message, separated by blank lines.
                    errorMessage = ExecutionManagerDict.PProgram + ":\n" + Path.GetFileName(executionManager.ProgramFullPath) + Environment.NewLine + Environment.NewLine + ExecutionManagerDict.PProfile + ":\n" + profileName + Environment.NewLine + Environment.NewLine + (exc.InnerException ?? exc).Message;
                }
            }

            // Success is defined by an empty error message, so every failure path must set one.
            return string.IsNullOrEmpty(errorMessage);
        }

        public static string GetSplittingOptionDescription(SplittingOptions splittingOption)
        {
            switch (splittingOption)
            {
                case SplittingOptions.TargetEachNewPartialDocument:
                    return ExecutionManagerDict.POptionRunForEachPartialDocumentWithParentDirectory;
                case SplittingOptions.TargetParentFoldersAfterCompletion:
                    return ExecutionManagerDict.POptionRunOnlyOnceForWholeProcess;
                default:
                    return string.Empty;
            }
        }
    }
}
