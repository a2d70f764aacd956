using System;

namespace PDFShared.Classes
{
    /// <summary>
    /// Tells the running parts that the program is ending (Ctrl+C / SIGINT, or the process
    /// exiting), so loops and waits can stop early.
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
    }
}
