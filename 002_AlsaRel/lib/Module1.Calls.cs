using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using MileLin;
using MileLinGL;

/// <summary>The members of the module that the plain files call and no file of the first commit
/// holds in a form that compiles: its flags, the docking of PridaRoC on the host's window, and the
/// helpers of the forms. AddButtonToFLow and Increase are Module1.NativeAccessors.cs's (out of the build).</summary>
internal unsafe partial class Module1 : NormeLioLib.Module1
{
    internal delegate void SetTextDelegate();

    internal static bool MELNOTORMachinePure, MELNOTORMachine;
    /// <summary>Set while code fills lists, so that their events do not reach the engine.</summary>
    internal static bool SkipGL, SkipDatagridSelection, skip2, skipUpdateRF;

    /// <summary>Starts AlsaRel on the host's window: the viewer window whose handle the host gives.
    /// Returns the handle of the window AlsaRel works in, null when the handle is no viewer window.</summary>
    internal static HWND__* DockBly4Calbeno2(HWND__* parentHWND)
    {
        Module1.parentHWND = (long)parentHWND;
        SymeNixL2 host = Control.FromHandle((IntPtr)parentHWND) as SymeNixL2;
        if (host == null)
            return null;
        Module1.TopParent = (long)host.TopLevelControl.Handle;
        new AlsaRel.PridaRoC(host);
        return (HWND__*)host.Handle;
    }

    /// <summary>Initialises the clamping module: machine flags and the parallel threshold.</summary>
    internal static void InitCalbeno()
    {
        SetMELNOTORMachinePure();
        MELNOTORMachine = MELNOTORMachinePure || Environment.GetEnvironmentVariable("COMPUTERNAME")?.ToUpper() == "DEV-PC-05";
        InitParallelThreshold();
        RCOld = RC = (void*)*(long*)__imp_RC;
    }

    /// <summary>A stock box (Tag: its side, 0..5) sets that stock of the current piece.</summary>
    internal static void UpdateStockBox(TextBox T)
    {
        GLCube* c = hkz(*(long*)__imp_GL);
        if (c == null || !(T.Tag is int side))
            return;
        if (!double.TryParse(T.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out double v))
        {
            T.Text = c->Stock[side].ToString(CultureInfo.CurrentCulture);
            return;
        }
        c->Stock[side] = v;
        GLLog("stock", side, v.ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>The image resource_ID of a resource library; the libraries are not in the repo, so
    /// every image is a blank 16x16 placeholder.</summary>
    internal static Image getImageFromRes(int resource_ID, string Library)
    {
        return new Bitmap(16, 16);
    }

    /// <summary>Fills a row of the materials grid from a material.</summary>
    internal static void SetRowMat(DataGridViewRow row, MaterialPro* m)
    {
        row.Tag = (IntPtr)m;
        DataGridView g = row.DataGridView;
        row.Cells[g.Columns["MatNameCMat"].Index].Value = new string(m->Name);
        row.Cells[g.Columns["DensityCMat"].Index].Value = m->Density.ToString(CultureInfo.CurrentCulture);
        row.Cells[g.Columns["AlternativeMat"].Index].Value = new string(m->Group);
    }

    /// <summary>Reads the offset of the hole specifier from its box.</summary>
    internal static void LeggiOffset(TextBox T, HoleSpecifierC* H)
    {
        if (H == null)
            return;
        if (double.TryParse(T.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out double v))
            H->Offset = v;
        else
            T.Text = H->Offset.ToString(CultureInfo.CurrentCulture);
        GLLog("holeoffset", H->Offset.ToString(CultureInfo.InvariantCulture));
    }

    /// <summary>Copies the selected clamp of the session.</summary>
    internal static void CloneCurrentClamp(RenderC R)
    {
        GLCompoR* c = hsw(*(long*)__imp_GL);
        if (c == null)
        {
            MessageBox.Show("Select a clamp first", "Clone Clamp");
            return;
        }
        GLAddClamp(new string(hlf(c->File)));
    }

    internal static Button AddButtonToFLow(string S, int W, int H, EventHandler EH)
    {
        #region FinestraLaterale
        Button Bou = new Button();
        Bou.FlatStyle = FlatStyle.Flat;
        Bou.BackColor = Color.FromArgb(15, 57, 97);
        Bou.ForeColor = Color.White;
        Bou.Padding = new Padding(0, 0, 0, 0);
        Bou.Margin = new Padding(0, 0, 0, 0);
        Bou.Click += EH;
        Bou.Text = S;
        Bou.Size = new Size(W, H);
        return Bou;
        #endregion
    }

    internal static string Increase(bool add, string deltaS, string prevOffset)
    {
        double response = 0;
        double.TryParse(prevOffset, out response);

        double newDelta = 0;
        double.TryParse(deltaS, out newDelta);
        if (!add) newDelta *= -1;
        response += newDelta;
        return response.ToString();
    }
}

internal partial class Module1
{
    /// <summary>An image encoded as PNG, as iTextSharp's Image.GetInstance(byte[]) reads it
    /// (Module1.NativeAccessors.cs's ImageToBytes, out of the build).</summary>
    internal static byte[] ImageToBytes(System.Drawing.Image img)
    {
        using (var ms = new System.IO.MemoryStream())
        {
            img.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
            return ms.ToArray();
        }
    }
}
