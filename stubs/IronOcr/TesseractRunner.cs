// Stands in for IronOcr's bundled engine (Iron Software): runs Debian's command-line tools (tesseract, pdftoppm).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace IronOcr
{
    internal static class TesseractRunner
    {
        /// <summary>
        /// Paths of the callers are built with backslashes; the tools get them with the host's
        /// separator.
        /// </summary>
        internal static string GetLocalPath(string path)
        {
            return path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Runs a tool and waits for it; a failing tool throws with what it wrote to its error output.
        /// </summary>
        internal static void Run(string fileName, IEnumerable<string> arguments, IDictionary<string, string> environment)
        {
            var startInfo = new ProcessStartInfo(fileName, string.Join(" ", arguments.Select(Quote)))
            {
                UseShellExecute = false,
                RedirectStandardError = true,
                RedirectStandardOutput = true
            };
            if (environment != null)
            {
                foreach (var variable in environment)
                    startInfo.EnvironmentVariables[variable.Key] = variable.Value;
            }

            using (var process = Process.Start(startInfo))
            {
                var output = process.StandardOutput.ReadToEndAsync();
                var error = process.StandardError.ReadToEnd();
                process.WaitForExit();
                output.Wait();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException($"{fileName} failed ({process.ExitCode}): {error.Trim()}");
            }
        }

        private static string Quote(string argument)
        {
            var escaped = string.Concat(argument.Select(c => c == '\\' || c == '"' || c == '$' || c == '`' ? "\\" + c : c.ToString()));
            return "\"" + escaped + "\"";
        }
    }
}
