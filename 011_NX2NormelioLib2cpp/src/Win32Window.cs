using System;
using System.Windows.Forms;
using NXOpen;

/// <summary>
/// Utility class for simple handling of IWin32Window, allowing an object
/// wrap an NX window object and thereby be passed as the owner argument
/// for Windows forms.
/// 
/// Example usage:
///  
///    IWin32Window owner_function(NXOpen.UI.Window window)
///    {
///        Win32Window wrapper = new Win32Window(window.Handle);
///        return wrapper;
///    }
/// 
/// </summary>
internal class Win32Window : IWin32Window
{
    /// <summary>
    /// Window handle supplied by the caller; this class never creates or frees it.
    /// </summary>
    private IntPtr handle;

    /// <summary>
    /// Takes an existing window handle so WinForms can use it as a dialog owner.
    /// </summary>
    public Win32Window(IntPtr hWnd)
    {
        this.handle = hWnd;
    }

    public virtual IntPtr Handle
    {
        get { return this.handle; }
    }
}
