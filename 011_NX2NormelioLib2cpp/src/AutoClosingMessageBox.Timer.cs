using System;
using System.Linq;
using System.Windows.Forms;

public partial class AutoClosingMessageBox
{
    const uint WM_CLOSE = 0x0010;

    /// <summary>
    /// Closes the box if it is still open: on Windows the dialog of that caption, elsewhere the
    /// message box form of that caption.
    /// </summary>
    private void OnTimerElapsed(object state)
    {
        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        {
            IntPtr mbWnd = FindWindow("#32770", _caption);
            if (mbWnd != IntPtr.Zero)
                SendMessage(mbWnd, WM_CLOSE, IntPtr.Zero, IntPtr.Zero);
        }
        else
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Text == _caption).ToArray())
                f.BeginInvoke(new Action(f.Close));
        }
        _timeoutTimer.Dispose();
    }
}
