using System;
using System.Threading;
using System.Windows.Forms;
using Resources;

namespace App.FileTypeViews
{
    /// <summary>
    /// Lets only one process run; a later start signals the first and exits.
    /// </summary>
    static class SingleInstanceHost
    {
        // Object shared by different processes to signal the first instance.
        static EventWaitHandle mProcessSignalHandle;

        // Thread that waits for signals from later instances.
        static Thread mSecondProcessIndicatorThread;

        // The main entry point for the program.
        [STAThread]
        static void Main()
        {
            if (BCheckForOtherProcesses())
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new MainForm());

                // Stops the waiting thread, which otherwise loops forever and keeps the process
                // alive.
                mSecondProcessIndicatorThread.Abort();
            }
        }

        // Returns true if this is the first instance; otherwise signals the first instance.
        static bool BCheckForOtherProcesses()
        {
            bool isFirstInstance;
            // Named event created signalled; only the creating process gets isFirstInstance true.
            mProcessSignalHandle = new EventWaitHandle(true, EventResetMode.AutoReset, StringTable.GetString588(), out isFirstInstance);

            if (isFirstInstance)
            {
                mSecondProcessIndicatorThread = new Thread(BSecondProcessIndicatorThreadMethod);
                mSecondProcessIndicatorThread.Start();
            }
            else
            {
                // Wakes the first instance's waiting thread; this process then exits without
                // showing a window.
                mProcessSignalHandle.Set();
            }

            return isFirstInstance;
        }

        // THIS METHOD RUNS ON A SECOND THREAD.
        static void BSecondProcessIndicatorThreadMethod()
        {
            // Consumes the initial signalled state, so only signals from later starts bring the
            // window forward.
            mProcessSignalHandle.WaitOne();
            while (true)
            {
                mProcessSignalHandle.WaitOne();
                // Called from this background thread, not the UI thread.
                MainForm.Instance.RestoreWindow();
            }
        }
    }
}
