using System;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace FilesRename
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Mutex mutex = new Mutex(false, "test-6339fdf3-7756-4f72-84c5-e8bc9e76284c");
            // alreadyRunning is true when the mutex was not acquired within 200 ms, which means
            // another copy already holds it.
            bool alreadyRunning = !mutex.WaitOne(200, false);

            string argsstr;
            // With no arguments argsstr is null, so no WM_COPYDATA is sent. Otherwise the
            // arguments are joined by spaces: "a" and "b" become "a b".
            if (args.Length <= 0)
                argsstr = null;
            else
                argsstr = string.Join(" ", args);
            if (!alreadyRunning)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                Application.Run(new MainForm(argsstr));

                mutex.ReleaseMutex();
                mutex.Close();
            }
            else
            {
                APICommon.SendMessageAndHandleInstanceByRegist(argsstr);

                mutex.Close();
                // The second copy exits with code 1 after handing its arguments to the running
                // window.
                Environment.Exit(1);
            }
        }
    }
}
