using System;
using System.Threading;

namespace PDFService
{
    /// <summary>
    /// The program's start: watches the profiles' folders and processes the PDFs found, pass after pass,
    /// until SIGINT or SIGTERM.
    /// </summary>
    internal static partial class Program
    {
        /// <summary>
        /// One pass over the profiles' folders (Loop.cs); sets the time to wait before the next.
        /// </summary>
        static partial void RunPass(ref TimeSpan checkInterval);

        private static int Main(string[] args)
        {
            bool once = Array.IndexOf(args, "--once") >= 0;
            var stop = new ManualResetEvent(false);
            PDFShared.Classes.ShutdownWatcher.Instance.OnShuttingDown += (s, e) => stop.Set();
            Console.WriteLine("PDF service started");
            var checkInterval = TimeSpan.FromSeconds(10);
            do
            {
                RunPass(ref checkInterval);
            }
            while (!once && !stop.WaitOne(checkInterval));
            Console.WriteLine("PDF service stopped");
            return 0;
        }
    }
}
