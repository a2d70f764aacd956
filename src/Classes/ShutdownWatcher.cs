using System;
using System.Threading;

namespace PDFShared.Classes
{
    /// <summary>
    /// Tells the running parts that the program is ending (Ctrl+C / SIGINT, SIGTERM, or
    /// the process exiting), so loops and waits can stop early.
    /// </summary>
    public class ShutdownWatcher
    {
        #region Public Fields

        public static readonly ShutdownWatcher Instance = new ShutdownWatcher();

        public event EventHandler OnShuttingDown;

        #endregion Public Fields

        #region Private Constructors

        private ShutdownWatcher()
        {
            Console.CancelKeyPress += (sender, e) =>
            {
                e.Cancel = true;
                ShutDown();
            };
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => ShutDown();
            WatchTerminationSignal();
        }

        #endregion Private Constructors

        #region Public Properties

        public bool IsShuttingDown { get; private set; }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Only the first call raises OnShuttingDown.
        /// </summary>
        public void ShutDown()
        {
            if (IsShuttingDown)
                return;

            IsShuttingDown = true;
            OnShuttingDown?.Invoke(this, EventArgs.Empty);
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Under Mono, SIGTERM (and SIGINT without a console) would end the process at once;
        /// Mono.Posix's UnixSignal (a wait handle) catches them instead. Elsewhere there is no such
        /// type and nothing is watched.
        /// </summary>
        private void WatchTerminationSignal()
        {
            const string cMonoPosix = ", Mono.Posix, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756";
            Type unixSignal = Type.GetType("Mono.Unix.UnixSignal" + cMonoPosix);
            Type signum = Type.GetType("Mono.Unix.Native.Signum" + cMonoPosix);
            if (unixSignal == null || signum == null)
                return;

            foreach (string name in new[] { "SIGTERM", "SIGINT" })
            {
                var signal = (WaitHandle)Activator.CreateInstance(unixSignal, Enum.Parse(signum, name));
                new Thread(() =>
                {
                    signal.WaitOne();
                    ShutDown();
                }) { IsBackground = true }.Start();
            }
        }

        #endregion Private Methods
    }
}
