using System;
using System.Runtime.InteropServices;
using System.Text;

namespace UtilityWin
{
    /// <summary>
    /// Desktop window helpers over user32: bring a window to the front, find a top-level window by
    /// a part of its title.
    /// </summary>
    public static class DesktopWindowsStuff
    {
        delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);
        [DllImport("user32.dll")]
        static extern bool IsWindowVisible(IntPtr hWnd);

        /// <summary>
        /// The first visible top-level window whose title contains titlePart: its handle and full
        /// title, or IntPtr.Zero and an empty title.
        /// </summary>
        public static void FindWindowTitleMatch(string titlePart, out IntPtr hWnd, out string title)
        {
            IntPtr found = IntPtr.Zero;
            string text = string.Empty;
            EnumWindows((h, l) =>
            {
                StringBuilder sb = new StringBuilder(512);
                GetWindowText(h, sb, sb.Capacity);
                if (!IsWindowVisible(h) || !sb.ToString().Contains(titlePart)) return true;
                found = h;
                text = sb.ToString();
                return false;
            }, IntPtr.Zero);
            hWnd = found;
            title = text;
        }
    }
}
