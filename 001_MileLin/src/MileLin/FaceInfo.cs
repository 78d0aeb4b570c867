/*
 * A text window that lists information about picked points, reusing the PointSelection form with
 * its coordinate fields hidden. The constructor registers it on R and sends "faceinfo". Text then
 * arrives through ProcessCommand2 and is appended. Clear empties the box and the selection, and
 * closing unregisters and sends "faceinfo:close".
 */
using System;
using System.Windows.Forms;

using BMM;

namespace MileLin
{
  public partial class FaceInfo : PointSelection
  {
    public FaceInfo(RenderC R_) : base(R_, true, null)
    {
      InitializeComponent();
      Info.ScrollBars = ScrollBars.Vertical;
      // The point fields and their unit are not this window's (they would show through the text);
      // OK is laid out as Clear beside it.
      foreach (Control c in new Control[] { XC, YC, ZC, label1, label2, label3, label4, label5, label6, UnitCombo, label18 })
        c.Visible = false;
      OkB.Size = ClearButton.Size;
      OkB.Anchor = ClearButton.Anchor;
      R = R_;
      if (R.F != null)
      {
        Owner = R.F;
      }
      // The registration stays in place until FaceInfo_FormClosing resets it to null.
      R.FInfo = this;
      endPoints.Checked = false;
      controlPoints.Checked = false;
      pointOnCurve.Checked = false;
      arcCenter.Checked = true;
      pointOnFace.Checked = true;
      RenderC.ExecuteCommand("faceinfo");
      R.nobuttons = true;

    }

    private void OkB_Click(object sender, EventArgs e)
    {
      Close();
    }

    private void ClearButton_Click(object sender, EventArgs e)
    {
      Info.ResetText();
      RenderC.ExecuteCommand("resetselectedobjs");
      RenderC.ExecuteCommand("Render");
    }

    private void FaceInfo_FormClosing(object sender, FormClosingEventArgs e)
    {
      R.FInfo = null;
      RenderC.ExecuteCommand("faceinfo:close");
    }

    public void ProcessCommand2(string A, string B)
    {
      if (A == "Text")
      {
        // CRLF is first collapsed to LF so that it is not doubled, then every LF becomes CRLF for
        // the multiline box. For example, "a\r\nb\n" becomes "a\r\nb\r\n".
        Info.AppendText(B.Replace(
                    "\r\n", "\n").Replace("\n", "\r\n"));
      }
    }
  }
}
