/*
 * Locates an already running copy of this program, passes it command-line text and brings its
 * window to the front. One route scans processes for another one with the same version-info
 * internal name. The other reads a window handle saved as the MainHandle value under the product's
 * AllFilesystemObjects shell key in HKEY_CLASSES_ROOT, and Program.Main takes that route when its
 * mutex is already held. The text travels in a WM_COPYDATA message built from CopyDataStruct, and
 * ReceiveMessage unpacks it on the receiving window.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace FilesRename
{
        class APICommon
        {
            #region Variables & API functions
            public const int WM_COPYDATA = 0x4A;
            private const Int32 SW_SHOWNORMAL = 1;

            [DllImport("User32.dll")]
            private static extern Boolean ShowWindowAsync(IntPtr hWnd, Int32 cmdShow);

            [DllImport("User32.dll")]
            private static extern Boolean SetForegroundWindow(IntPtr hWnd);

            [DllImport("User32.dll")]
            internal static extern Int32 SendMessage(Int32 hWnd, Int32 Msg, Int32 wParam, ref CopyDataStruct lParam);
            #endregion
            #region Public Static Methods
            public static Process GetRunningInstance()
            {
                Process current = Process.GetCurrentProcess();
                String InternalName = current.MainModule.FileVersionInfo.InternalName;
                Process[] processes = Process.GetProcesses(current.MachineName);
                foreach (Process process in processes)
                {
                    try
                    {
                        // Processes whose main module can't be read throw here and are skipped by
                        // the empty catch; the first match that isn't the current process wins,
                        // and null means none was found.
                        if (process.MainModule.FileVersionInfo.InternalName == InternalName && process.Id != current.Id)
                        {
                            return process;
                        }
                    }
                    catch
                    {
                    }
                }

                return null;
            }
            public static Process[] GetRunningInstanceByName(string processname)
            {
                Process[] processes = Process.GetProcessesByName(processname);

                return processes;
            }
            public static bool HandleRunningInstance(Process instance)
            {
                // Restores a minimized or hidden window first; its result is ignored, so only the
                // SetForegroundWindow outcome is returned.
                ShowWindowAsync(instance.MainWindowHandle, SW_SHOWNORMAL);
                return SetForegroundWindow(instance.MainWindowHandle);
            }
            public static bool HandleRunningInstance(int hwnd)
            {
                ShowWindowAsync((IntPtr)hwnd, SW_SHOWNORMAL);
                return SetForegroundWindow((IntPtr)hwnd);
            }
            public static bool SendMessageAndHandleInstance(string args)
            {
                Process instance = GetRunningInstance();
                if (null != instance)
                {
                    if (!string.IsNullOrEmpty(args))
                    {
                        CopyDataStruct cds;
                        cds.dwData = IntPtr.Zero;
                        cds.lpData = args;
                        // The byte count uses the default ANSI code page, matching the LPStr
                        // marshaling, plus one for the terminating null: "a b" gives 3 + 1 = 4.
                        cds.cbData = Encoding.Default.GetBytes(args).Length + 1;
                        // SendMessage blocks until the target window has handled the data, so the
                        // text arrives before the window is brought forward.
                        SendMessage(instance.MainWindowHandle.ToInt32(), WM_COPYDATA, 0, ref cds);
                    }
                    HandleRunningInstance(instance);
                    return true;
                }
                return false;
            }
            public static bool SendMessageAndHandleInstanceByRegist(string args)
            {
                Microsoft.Win32.RegistryKey keyrun = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(@"AllFilesystemObjects\shell\" + ConstFunction.AssemblyProduct());
                if (keyrun != null)
                using (keyrun)
                {
                    // The handle is stored as text; a missing value defaults to "0", which returns
                    // false, and non-numeric text makes Convert.ToInt32 throw.
                    int instance = System.Convert.ToInt32(keyrun.GetValue("MainHandle", "0").ToString());
                    if (instance == 0)
                    {
                        return false;
                    }

                    if (!string.IsNullOrEmpty(args))
                    {
                        CopyDataStruct cds;
                        cds.dwData = IntPtr.Zero;
                        cds.lpData = args;
                        cds.cbData = Encoding.Default.GetBytes(args).Length + 1;
                        SendMessage(instance, WM_COPYDATA, 0, ref cds);
                    }
                    HandleRunningInstance(instance);
                    return true;
                }

                return false;
            }
            public static string ReceiveMessage(ref Message m)
            {
                // Marshals the struct from the pointer carried in LParam and returns its ANSI
                // text, so m has to be a WM_COPYDATA message.
                CopyDataStruct cds = (CopyDataStruct)m.GetLParam(typeof(CopyDataStruct));
                return cds.lpData;
            }

            #endregion
        }
}
