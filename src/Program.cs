/*
 * Keeps the application to one instance: when another process with the same name is running, its
 * main window is restored and brought forward and this launch exits; otherwise the main form runs.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Harotaro {
    internal static class Program {
        [DllImport("USER32.DLL", CharSet = CharSet.Auto)]
        private static extern int ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("USER32.DLL", CharSet = CharSet.Auto)]
        private static extern bool SetForegroundWindow(IntPtr hWnd);
        private const int SW_NORMAL = 1;
        private static bool SetForegroundIfExists() {
            var self = Process.GetCurrentProcess();
            var ps = Process.GetProcessesByName(self.ProcessName);
            var myId = self.Id;
            foreach (var p in ps) {
                // Matching is by process name only, and the first other process found wins.
                if (p.Id != myId) {
                    ShowWindow(p.MainWindowHandle, SW_NORMAL);
                    SetForegroundWindow(p.MainWindowHandle);
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (SetForegroundIfExists()) return;

            // These settings must come before any window is created, so they precede
            // Application.Run.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run( new GecadoMain() );
        }
    }
}
