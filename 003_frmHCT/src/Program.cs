// Entry point: runs the main window. WM_SHOWME is the message FormMain.WndProc answers by showing itself.
using System;
using System.Windows.Forms;

namespace frmHCT {
    static class Program {
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }

        internal static class NativeMethods {
            public const int WM_SHOWME = 0x8001; // WM_APP + 1
        }
    }
}
