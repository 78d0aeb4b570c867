/*
 * A modal dialog that lists 256 checkable layers, pre-checked from the array passed in, and copies
 * the checks into layerList only when OK is clicked. Cancel or Escape closes it with
 * DialogResult.Cancel and leaves layerList all false.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GARRORIA
{
    /// <summary>
    /// Picks the layers (0 to 255) of "Export Specified Layers": starts from the given choice and,
    /// on OK, leaves the new one in layerList.
    /// </summary>
    public class LayerSelection : Form
    {
        public bool[] layerList = new bool[256];
        private CheckedListBox layersLB;
        private Button okB;
        private Button cancelB;

        public LayerSelection(bool[] layers)
        {
            layersLB = new CheckedListBox { Name = "layersLB", CheckOnClick = true, Location = new Point(12, 12), Size = new Size(200, 300) };
            for (int i = 0; i < 256; i++)
                layersLB.Items.Add("Layer " + i, layers != null && i < layers.Length && layers[i]);
            okB = new Button { Name = "okB", Text = "Ok", Location = new Point(12, 320), Size = new Size(90, 30) };
            cancelB = new Button { Name = "cancelB", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(122, 320), Size = new Size(90, 30) };
            okB.Click += okB_Click;
            Controls.AddRange(new Control[] { layersLB, okB, cancelB });
            AcceptButton = okB;
            CancelButton = cancelB;
            ClientSize = new Size(224, 362);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Layer Selection";
        }

        private void okB_Click(object sender, EventArgs e)
        {
            // Item i was added as Layer i, so list indexes are layer numbers.
            for (int i = 0; i < 256; i++)
                layerList[i] = layersLB.GetItemChecked(i);
            // This is the result ShowDialog returns to the caller, which then reads layerList.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
