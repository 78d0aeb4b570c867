/*
 * Shows a modal Windows Forms message box and starts a one-shot System.Threading.Timer just before
 * it, so the timer callback can fire while the box blocks the calling thread. Each public Show
 * overload only constructs an instance. The private constructor does all the work and returns only
 * after the box is closed.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

public partial class AutoClosingMessageBox
{
    #region INTEROP
    [DllImport("user32.dll", SetLastError = true)]
    private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

    [DllImport("user32.dll", CharSet = CharSet.Auto)]
    private static extern IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
    #endregion

    #region MEMBERS
    private System.Threading.Timer _timeoutTimer;
    private string _caption;
    #endregion


    #region CTORS
    private AutoClosingMessageBox(string text, string caption, int timeout, MessageBoxButtons MB, MessageBoxIcon MI)
    {

        _caption = caption;
        // Due time is timeout milliseconds and the period is Infinite, so the callback runs at
        // most once; for example, a timeout of 3000 fires once after three seconds.
        _timeoutTimer = new System.Threading.Timer(OnTimerElapsed,
            null, timeout, System.Threading.Timeout.Infinite);
        MessageBox.Show(text, caption, MB);
        // Keeps this instance, and with it the timer held in _timeoutTimer, reachable until
        // MessageBox.Show has returned.
        GC.KeepAlive(this);
    }



    public static void Show(int timeout, string text, string caption, MessageBoxButtons MB, MessageBoxIcon MI)
    {
        new AutoClosingMessageBox(text, caption, timeout, MB, MI);

    }

    public static void Show(int timeout, string text)
    {
        // Uses the fixed caption "Garteria 3D_" and a single OK button.
        new AutoClosingMessageBox(text, "Garteria 3D_", timeout, MessageBoxButtons.OK, MessageBoxIcon.None);
    }

    public static void Show(int timeout, string text, string caption)
    {
        new AutoClosingMessageBox(text, caption, timeout, MessageBoxButtons.OK, MessageBoxIcon.None);
    }

    #endregion



}
