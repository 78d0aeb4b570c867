/*
 * Sets label text from any thread and looks up a sub-shape's color through a color tool.
 */
using Microsoft.VisualC;
using System.Drawing;
using System.Windows.Forms;

internal static partial class Module1
{
    unsafe delegate void ChangeLabelDel(Label L, string Text);
    internal static unsafe void ChangeLabel(Label L, string Text)
    {
        if (L.InvokeRequired)
        {
            // Marshals the call onto the label's UI thread, where the re-entered ChangeLabel takes
            // the else branch.
            L.Invoke(new ChangeLabelDel(ChangeLabel), L, Text);
        }
        else
        {
            L.Text = Text;
        }
    }

    internal unsafe static bool CheckColor(Handle_XCAFDoc_ColorTool* CTool, TopoDS_Shape* SubShape, Quantity_Color* Color)
    {
        // Tries curve, then generic, then surface color; && stops at the first GetColor returning
        // 1, leaving that color in Color.
        if (CTool->pXCAFDoc_ColorTool->GetColor(SubShape, XCAFDoc_ColorType.XCAFDoc_ColorCurv, Color) != 1 && CTool->pXCAFDoc_ColorTool->GetColor(SubShape, XCAFDoc_ColorType.XCAFDoc_ColorGen, Color) != 1 && CTool->pXCAFDoc_ColorTool->GetColor(SubShape, XCAFDoc_ColorType.XCAFDoc_ColorSurf, Color) != 1)
            return false;
        else
            return true;
    }
}
