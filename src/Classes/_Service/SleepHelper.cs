/*
 * Sleeps in 100 ms slices so that waits end early when shutdown is signalled. Shutdown is
 * signalled by the ShutdownWatcher event, the IPC shutdown flag, or no remaining
 * ContentExtractTask process. The shared Instance subscribes to the watcher once, on construction.
 */
using System.Threading;
using System;

namespace PDFShared.Classes._Service
{
    public class SleepHelper
    {
        public static readonly SleepHelper Instance = new SleepHelper();

        private bool isShuttingDown;

        public SleepHelper()
        {
            ShutdownWatcher shutdownWatcher = ShutdownWatcher.Instance;
            shutdownWatcher.OnShuttingDown += new EventHandler(this.ShutdownWatcher_OnShuttingDown);
        }

        public void Sleep(int milliseconds)
        {
            // Rounds up to whole slices: 250 runs i = 0, 100, 200, giving three sleeps and 300 ms
            // in total. Zero or a negative value does not sleep at all.
            for(int i=0; i<milliseconds; i += 100)
            {
                if(!GetCanSleep())
                {
                    break;
                }
                Thread.Sleep(100);
            }
        }

        public bool GetCanSleep()
        {
            // Checked before each slice, so a stop is noticed within about 100 ms.
            return !this.isShuttingDown && !IPCData.ShutDownProcesses && AppData.GetProcessCount(@"ContentExtractTask") > 0;
        }

        private void ShutdownWatcher_OnShuttingDown(object sender, EventArgs e)
        {
            // Once set, this flag is never cleared.
            this.isShuttingDown = true;
        }
    }
}
