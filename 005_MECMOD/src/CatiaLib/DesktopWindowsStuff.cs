using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace UtilityWin
{
    /// <summary>
    /// Desktop window helpers over user32: bring a window to the front, find a top-level window by
    /// a part of its title. On Mono, which has no user32, they act on the program's own windows
    /// (the CATIA stand-in runs in the program's process).
    /// </summary>
    public static class DesktopWindowsStuff
    {
        delegate bool EnumWindowsProc(IntPtr hWnd, IntPtr lParam);

        static readonly bool mono = Type.GetType("Mono.Runtime") != null;

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        static extern bool SetForegroundWindow32(IntPtr hWnd);
        [DllImport("user32.dll")]
        static extern bool EnumWindows(EnumWindowsProc lpEnumFunc, IntPtr lParam);
        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);
        [DllImport("user32.dll")]
        static extern bool IsWindowVisible(IntPtr hWnd);
        [DllImport("libX11")]
        static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")]
        static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);
        [DllImport("libX11")]
        static extern int XCloseDisplay(IntPtr display);

        /// <summary>
        /// Brings the window to the front and gives it the keyboard, so that SendKeys reaches it.
        /// On Mono (X11) the window is one of the program's forms: Activate asks the window
        /// manager, and the X input focus, which SendKeys follows, is set for a display without one.
        /// </summary>
        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            if (!mono)
                return SetForegroundWindow32(hWnd);
            Form f = Control.FromHandle(hWnd) as Form;
            if (f == null)
                return false;
            f.BringToFront();
            f.Activate();
            Application.DoEvents();
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            if (display == IntPtr.Zero)
                return false;
            XSetInputFocus(display, hWnd, 2, IntPtr.Zero);   // RevertToParent, CurrentTime
            XCloseDisplay(display);
            // The focus event reaches the form before the keys do.
            Application.DoEvents();
            return true;
        }

        /// <summary>
        /// The first visible top-level window whose title contains titlePart: its handle and full
        /// title, or IntPtr.Zero and an empty title.
        /// </summary>
        public static void FindWindowTitleMatch(string titlePart, out IntPtr hWnd, out string title)
        {
            IntPtr found = IntPtr.Zero;
            string text = string.Empty;
            if (mono)
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Text.Contains(titlePart));
                hWnd = f == null ? IntPtr.Zero : f.Handle;
                title = f == null ? text : f.Text;
                return;
            }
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
