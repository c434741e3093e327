// Stand-in for the maker's Evvetia.Common.Helper library (not served by any registry): full-screen
// mode for the station's window. The Windows taskbar is hidden and shown through user32; on other
// systems there is no taskbar to hide and those calls do nothing.
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Evvetia.Common.Helper
{
    public static class FullScreen
    {
        private const int SW_HIDE = 0;
        private const int SW_SHOW = 5;

        [DllImport("user32.dll")]
        private static extern IntPtr FindWindow(string className, string windowText);

        [DllImport("user32.dll")]
        private static extern int ShowWindow(IntPtr hwnd, int command);

        /// <summary>Makes the form cover the whole screen, above the taskbar.</summary>
        public static void Enter(Form form)
        {
            TaskBarHide();
            form.FormBorderStyle = FormBorderStyle.None;
            form.WindowState = FormWindowState.Normal;
            form.Bounds = Screen.FromControl(form).Bounds;
            form.TopMost = true;
        }

        /// <summary>Gives the form its frame back, maximized, with the taskbar shown.</summary>
        public static void Leave(Form form)
        {
            TaskBarShow();
            form.TopMost = false;
            form.FormBorderStyle = FormBorderStyle.Sizable;
            form.WindowState = FormWindowState.Maximized;
        }

        public static void TaskBarHide()
        {
            SetTaskBar(SW_HIDE);
        }

        public static void TaskBarShow()
        {
            SetTaskBar(SW_SHOW);
        }

        private static void SetTaskBar(int command)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                return;
            var taskBar = FindWindow("Shell_TrayWnd", "");
            if (taskBar != IntPtr.Zero)
                ShowWindow(taskBar, command);
        }
    }
}
