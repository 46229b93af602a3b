// Entry point: runs the main window. WM_SHOWME is the message FormMain.WndProc answers by showing itself;
// a second start posts it to the running copy (held by the named mutex) and ends.
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace frmHCT {
    static class Program {
        [STAThread]
        static void Main() {
            using (Mutex mutex = new Mutex(true, "frmHCT", out bool createdNew)) {
                if (!createdNew) {
                    NativeMethods.PostMessage((IntPtr)NativeMethods.HWND_BROADCAST, NativeMethods.WM_SHOWME, IntPtr.Zero, IntPtr.Zero);
                    return;
                }
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FormMain());
            }
        }

        internal static class NativeMethods {
            public const int HWND_BROADCAST = 0xffff;
            public const int WM_SHOWME = 0x8001; // WM_APP + 1

            [DllImport("user32.dll")]
            public static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);
        }
    }
}
