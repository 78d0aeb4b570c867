/*
 * Static form helpers: forward native strings to a plugin form, parse text to a double with a
 * fallback, build a filter string from checked boxes, and set all checkboxes in a container at
 * once.
 */
using System;
using System.Text;
using System.Windows.Forms;

internal partial class Module1
{
    internal static unsafe void FromTappi1(sbyte* command, sbyte* message)
    {
        AlsaRel.PlugForm2Form.PF.FromTappi(command, message);
    }

    internal static double ToDoubleD(string S, double defaultVal)
    {
        try
        {
            if (!string.IsNullOrEmpty(S) && S != "0")
                return Convert.ToDouble(S);
        }
        catch (Exception)
        {
        }
        return defaultVal;
    }

    internal static void AppendAlFiltro(string S, FlowLayoutPanel TipoBox, StringBuilder SB)
    {
        // An empty panel appends nothing, not even the prefix S.
        if (TipoBox.Controls.Count == 0)
            return;
        SB.Append(S);
        for (int i = 0; i < TipoBox.Controls.Count; i++)
        {
            CheckBox box = (CheckBox)TipoBox.Controls[i];
            if (box.Checked)
                SB.Append(box.Text + "|");
        }
    }

    internal static void CheckUncheckAll(AlsaRel.RegoleFori rf, Control Parent, bool @checked)
    {
        // The old flag is restored rather than cleared, so a caller's setting survives, and the
        // rule is updated once after every box is set.
        bool previousSkip = skipUpdateRF;
        skipUpdateRF = true;
        foreach (Control control in Parent.Controls)
            ((CheckBox)control).Checked = @checked;
        skipUpdateRF = previousSkip;
        rf.UpdateRuleAfterFormChange();
    }
}
