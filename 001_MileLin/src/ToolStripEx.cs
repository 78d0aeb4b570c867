/*
 * Lets a ToolStrip in an inactive window act on the first click. While ClickThrough is true, a
 * WM_MOUSEACTIVATE reply of MA_ACTIVATEANDEAT, which activates and discards the click, becomes
 * MA_ACTIVATE. NativeConstants holds the Win32 values.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;

public class ToolStripEx : ToolStrip
{
    private bool clickThrough = true;

    public bool ClickThrough
    {
        get { return clickThrough; }
        set { clickThrough = value; }
    }

    protected override void WndProc(ref Message m)
    {
        // The base handler runs first so m.Result already holds its reply when it is checked.
        base.WndProc(ref m);
        if (clickThrough && m.Msg == NativeConstants.WM_MOUSEACTIVATE && m.Result == (IntPtr)NativeConstants.MA_ACTIVATEANDEAT)
            m.Result = (IntPtr)NativeConstants.MA_ACTIVATE;
    }
}

internal sealed class NativeConstants
{
    internal const uint WM_MOUSEACTIVATE = 0x0021;
    internal const uint MA_ACTIVATE = 1;
    internal const uint MA_ACTIVATEANDEAT = 2;
    internal const uint MA_NOACTIVATE = 3;
    internal const uint MA_NOACTIVATEANDEAT = 4;
	private NativeConstants()
	{
	} // NativeConstants
} // NativeConstants
