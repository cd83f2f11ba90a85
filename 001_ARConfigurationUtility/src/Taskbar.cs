// Hides and restores the Windows taskbar around full screen. Where there is no Windows taskbar
// (any system but Windows) both calls do nothing.
using System;
using System.Runtime.InteropServices;

namespace ARConfigurationUtility
{
    public static class Taskbar
    {
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 5;

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        public static void Hide()
        {
            show_window(SW_HIDE);
        }

        public static void Show()
        {
            show_window(SW_SHOW);
        }

        private static void show_window(int p_command)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return;
            }

            IntPtr taskbar = FindWindow("Shell_TrayWnd", null);
            if (taskbar != IntPtr.Zero)
            {
                ShowWindow(taskbar, p_command);
            }
        }
    }
}
