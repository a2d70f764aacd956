using System;
using System.Threading;
using PDFShared;

namespace PDFService
{
    /// <summary>
    /// The program's start: watches the profiles' folders and processes the PDFs found, pass after pass,
    /// until SIGINT or SIGTERM.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            bool once = Array.IndexOf(args, "--once") >= 0;
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => stop.Set();
            Console.WriteLine("PDF service started");
            do
            {
                // The passes over the profiles' folders join here as the pipeline lands.
            }
            while (!once && !stop.WaitOne(TimeSpan.FromSeconds(10)));
            Console.WriteLine("PDF service stopped");
            return 0;
        }
    }
}
